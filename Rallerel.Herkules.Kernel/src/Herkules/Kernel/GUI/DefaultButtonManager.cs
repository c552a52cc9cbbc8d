/*
 * Stores the standard toolbar and nine standard buttons (save, save as, print, print preview,
 * undo, redo, refresh, export, import) as plain references. All start as null and are only changed
 * through their properties. There is no validation and no link between the toolbar and the
 * buttons: assigning a button does not add it to DefaultToolBar, and replacing the toolbar does
 * not clear the buttons.
 */
using Rallerel.Herkules.SharedInterfaces.GUI;

namespace Rallerel.Herkules.Kernel.GUI
{
	/// <summary>
	/// Verwaltet die Standard-Toolbar und ihre Standard-Buttons.
	/// </summary>
	public class DefaultButtonManager : IDefaultButtonManager
	{
        #region Private Attributes
		/// <summary>
		/// The toolbar reference is independent of the button fields below. Callers that read a
		/// button cannot assume it belongs to this toolbar.
		/// </summary>
		private Rallerel.Herkules.SharedInterfaces.GUI.IToolBarBase toolBar = null;
		private Rallerel.Herkules.SharedInterfaces.GUI.IToolBase tbSaveButton = null;
		private Rallerel.Herkules.SharedInterfaces.GUI.IToolBase tbSaveAsButton = null;
		private Rallerel.Herkules.SharedInterfaces.GUI.IToolBase tbPrintButton = null;
		private Rallerel.Herkules.SharedInterfaces.GUI.IToolBase tbPrintPreviewButton = null;
		private Rallerel.Herkules.SharedInterfaces.GUI.IToolBase tbUndoButton = null;
		private Rallerel.Herkules.SharedInterfaces.GUI.IToolBase tbRedoButton = null;
		private Rallerel.Herkules.SharedInterfaces.GUI.IToolBase tbRefreshButton = null;
		private Rallerel.Herkules.SharedInterfaces.GUI.IToolBase tbExportButton = null;
		private Rallerel.Herkules.SharedInterfaces.GUI.IToolBase tbImportButton = null;
        #endregion Private Attributes

		#region Default Herkules ToolbarButtons / Properties
		/// <summary>
		/// Plain pass-through property. Null is accepted and is also the value until something
		/// assigns a toolbar.
		/// </summary>
		public Rallerel.Herkules.SharedInterfaces.GUI.IToolBarBase DefaultToolBar
		{
			get
			{
				return this.toolBar;
			}
			set
			{
				this.toolBar = value;
			}
		}

		/// <summary>
		/// Every button property below follows the same pattern. The getter returns null until a
		/// caller assigns a button, so readers must check for null before use.
		/// </summary>
		public Rallerel.Herkules.SharedInterfaces.GUI.IToolBase SaveButton
		{
			get
			{
				return this.tbSaveButton;
			}
			set
			{
				this.tbSaveButton = value;
			}
		}
		public Rallerel.Herkules.SharedInterfaces.GUI.IToolBase SaveAsButton
		{
			get
			{
				return this.tbSaveAsButton;
			}
			set
			{
				this.tbSaveAsButton = value;
			}
		}
		public Rallerel.Herkules.SharedInterfaces.GUI.IToolBase PrintButton
		{
			get
			{
				return this.tbPrintButton;
			}
			set
			{
				this.tbPrintButton = value;
			}
		}
		public Rallerel.Herkules.SharedInterfaces.GUI.IToolBase PrintPreviewButton
		{
			get
			{
				return this.tbPrintPreviewButton;
			}
			set
			{
				this.tbPrintPreviewButton = value;
			}
		}
		public Rallerel.Herkules.SharedInterfaces.GUI.IToolBase UndoButton
		{
			get
			{
				return this.tbUndoButton;
			}
			set
			{
				this.tbUndoButton = value;
			}
		}
		public Rallerel.Herkules.SharedInterfaces.GUI.IToolBase RedoButton
		{
			get
			{
				return this.tbRedoButton;
			}
			set
			{
				this.tbRedoButton = value;
			}
		}
		public Rallerel.Herkules.SharedInterfaces.GUI.IToolBase RefreshButton
		{
			get
			{
				return this.tbRefreshButton;
			}
			set
			{
				this.tbRefreshButton = value;
			}
		}
		public Rallerel.Herkules.SharedInterfaces.GUI.IToolBase ExportButton
		{
			get
			{
				return this.tbExportButton;
			}
			set
			{
				this.tbExportButton = value;
			}
		}
		public Rallerel.Herkules.SharedInterfaces.GUI.IToolBase ImportButton
		{
			get
			{
				return this.tbImportButton;
			}
			set
			{
				this.tbImportButton = value;
			}
		}
		#endregion Default Herkules ToolbarButtons / Properties
    }
}
