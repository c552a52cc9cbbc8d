/*
 * Holds the navigation toolbar and its first, previous, next and last buttons as plain references.
 * All start as null, and the setters store any value, including null, without checks or side
 * effects. Nothing links the buttons to the toolbar.
 */
using Rallerel.Herkules.SharedInterfaces.GUI;

namespace Rallerel.Herkules.Kernel.GUI
{
    /// <summary>
	/// Verwaltet die Navigations-Toolbar und ihre Navigations-Buttons.
	/// </summary>
	public class NavigationButtonManager : INavigationButtonManager
	{
        #region Private Attributes
		private IToolBarBase toolBar = null;
		private IToolBase tbFirstButton = null;
		private IToolBase tbPreviusButton = null;
		private IToolBase tbNextButton = null;
		private IToolBase tbLastButton = null;
        #endregion Private Attributes

		#region Default Herkules ToolbarButtons / Properties
        /// <summary>
        /// Null until assigned. Replacing the toolbar leaves the four button references unchanged.
        /// </summary>
        public IToolBarBase NavigationToolBar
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

        public IToolBase FirstButton
        {
            get
            {
                return this.tbFirstButton;
            }
            set
            {
                this.tbFirstButton = value;
            }
        }
        /// <summary>
        /// Named PreviusButton as declared by the interface this class implements. Like the others,
        /// it returns null until set.
        /// </summary>
        public IToolBase PreviusButton
        {
            get
            {
                return this.tbPreviusButton;
            }
            set
            {
                this.tbPreviusButton = value;
            }
        }
        public IToolBase NextButton
        {
            get
            {
                return this.tbNextButton;
            }
            set
            {
                this.tbNextButton = value;
            }
        }
        public IToolBase LastButton
        {
            get
            {
                return this.tbLastButton;
            }
            set
            {
                this.tbLastButton = value;
            }
        }
		#endregion Default Herkules ToolbarButtons / Properties
    }
}
