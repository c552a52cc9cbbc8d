/*
 * Keeps the toolbar's tool lists and makes the enabled and visible state of its buttons follow
 * what the current form, navigation panel and loaded modules allow. The default-button manager,
 * the navigation-button manager and the file-new menu are each created on first read and reused
 * afterwards. Tools live in two lists: display properties added by RegisterTool, and tool
 * instances added by CreateTool, which also raises OnAfterToolCreated with the tool's id.
 * UpdateButtonStates first disables every created tool and lets each open form and loaded module
 * re-enable its own. It then maps the combined default-action flags onto the default buttons, and
 * the navigation flags onto the navigation toolbar and its four buttons. All of this is read
 * through Kernel.Instance.GUIManager and Kernel.Instance.ModuleManager, so those must be set up
 * before the update runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Rallerel.Herkules.SharedInterfaces.GUI;
using Rallerel.Herkules.SharedInterfaces.Modules;

namespace Rallerel.Herkules.Kernel.GUI
{
    /// <summary>
    /// ToolBarManager
    /// </summary>
    [Serializable]
    public class ToolBarManager : IToolBarManager
    {
        /// <summary>
        /// Backing field for DefaultButtons; it stays null until the property is first read.
        /// </summary>
        private DefaultButtonManager defaultButtonManager;
        /// <summary>
        /// Gets the default buttons.
        /// </summary>
        /// <value>The default buttons.</value>
        public IDefaultButtonManager DefaultButtons
        {
            get
            {
                // Creating the manager on first read means DefaultButtons never returns null, and
                // every later read returns that same instance.
                if (this.defaultButtonManager == null)
                {
                    this.defaultButtonManager = new DefaultButtonManager();
                }
                return this.defaultButtonManager;
            }
        }

        /// <summary>
        /// Backing field for NavigationButtons, created on first read in the same way as the
        /// default-button manager.
        /// </summary>
        private NavigationButtonManager navigationButtonManager;
        /// <summary>
        /// Gets the navigation buttons.
        /// </summary>
        /// <value>The navigation buttons.</value>
        public INavigationButtonManager NavigationButtons
        {
            get
            {
                if (this.navigationButtonManager == null)
                {
                    this.navigationButtonManager = new NavigationButtonManager();
                }
                return this.navigationButtonManager;
            }
        }

        /// <summary>
        /// Backing field for FileNewMenu; it is created on first read so callers can add items
        /// without a null check.
        /// </summary>
        private ContextMenu _fileNewMenu;
        /// <summary>
        /// Gets the file new menu.
        /// </summary>
        /// <value>The file new menu.</value>
        public ContextMenu FileNewMenu
        {
            get
            {
                if (_fileNewMenu == null)
                    _fileNewMenu = new ContextMenu();

                return _fileNewMenu;
            }
        }


        /// <summary>
        /// CreatedTools
        /// </summary>
        private List<IToolBase> _CreatedTools = new List<IToolBase>();

        /// <summary>
        /// RegisteredTools
        /// </summary>
        private List<ToolDisplayProperties> _RegisteredTools = new List<ToolDisplayProperties>();

        /// <summary>
        /// ToolBarManager Ctor
        /// </summary>
        public ToolBarManager()
        {
        }

        /// <summary>
        /// CreatedTools
        /// </summary>
        /// <value>The created tools.</value>
        public List<IToolBase> CreatedTools { get { return _CreatedTools; } set { _CreatedTools = value; } }

        /// <summary>
        /// RegisteredTools
        /// </summary>
        /// <value>The registered tools.</value>
        public List<ToolDisplayProperties> RegisteredTools { get { return _RegisteredTools; } set { _RegisteredTools = value; } }

        /// <summary>
        /// CreateTool
        /// </summary>
        /// <param name="tool">the tool to create</param>
        public void CreateTool(IToolBase tool)
        {
            // Adds the tool without checking for duplicates, so the same tool can be listed twice.
            // Because it is added before the event is raised, handlers already find it in
            // CreatedTools.
            CreatedTools.Add(tool);

            //raise event
            if (OnAfterToolCreated != null)
                OnAfterToolCreated(this, new AfterToolCreateEventArgs(tool.ToolId));
        }

        /// <summary>
        /// Called when [after tool created].
        /// </summary>
        public event EventHandler<AfterToolCreateEventArgs> OnAfterToolCreated;

        /// <summary>
        /// RegisterTool
        /// </summary>
        /// <param name="tool">the tool to register</param>
        public void RegisterTool(ToolDisplayProperties tool)
        {
            // Only stores the display properties; duplicates are not checked and no event is
            // raised, unlike CreateTool.
            RegisteredTools.Add(tool);
        }


        /// <summary>
        /// Updates the button states.
        /// </summary>
        public void UpdateButtonStates()
        {
            // Per-tool states are reset and re-applied first. Only after that are the default and
            // navigation buttons set from the action flags.
            this.UpdateFormButtonStates();

            // The two flag sets are ORed, so a default button is enabled if either the form
            // manager or the navigation panel allows its action. Example: the form gives
            // Update|Print and the panel gives Refresh, so Save, Print and Refresh are enabled.
            // SaveAs, PrintPreview, Undo, Redo, Export and Import are disabled.
            DefaultAction defaultActions = Kernel.Instance.GUIManager.FormManager.GetCurrentDefaultActions() | Kernel.Instance.GUIManager.NavPanelManager.GetCurrentDefaultActions();
            // The test (flags & X) == X needs every bit of X to be set. Each button below is set
            // explicitly to true or false, so none keeps a state from an earlier call.
            if ((defaultActions & DefaultAction.Update) == DefaultAction.Update)
            {
                // Each default button is touched only if the manager has one assigned, so a
                // toolbar without a particular button is skipped instead of throwing.
                if (this.DefaultButtons.SaveButton != null)
                    this.DefaultButtons.SaveButton.Enabled = true;
            }
            else
            {
                if (this.DefaultButtons.SaveButton != null)
                    this.DefaultButtons.SaveButton.Enabled = false;
            }

            if ((defaultActions & DefaultAction.UpdateAs) == DefaultAction.UpdateAs)
            {
                if (this.DefaultButtons.SaveAsButton != null)
                    this.DefaultButtons.SaveAsButton.Enabled = true;
            }
            else
            {
                if (this.DefaultButtons.SaveAsButton != null)
                    this.DefaultButtons.SaveAsButton.Enabled = false;
            }

            if ((defaultActions & DefaultAction.Print) == DefaultAction.Print)
            {
                if (this.DefaultButtons.PrintButton != null)
                    this.DefaultButtons.PrintButton.Enabled = true;
            }
            else
            {
                if (this.DefaultButtons.PrintButton != null)
                    this.DefaultButtons.PrintButton.Enabled = false;
            }

            if ((defaultActions & DefaultAction.PrintPreview) == DefaultAction.PrintPreview)
            {
                if (this.DefaultButtons.PrintPreviewButton != null)
                    this.DefaultButtons.PrintPreviewButton.Enabled = true;
            }
            else
            {
                if (this.DefaultButtons.PrintPreviewButton != null)
                    this.DefaultButtons.PrintPreviewButton.Enabled = false;
            }

            if ((defaultActions & DefaultAction.Undo) == DefaultAction.Undo)
            {
                if (this.DefaultButtons.UndoButton != null)
                    this.DefaultButtons.UndoButton.Enabled = true;
            }
            else
            {
                if (this.DefaultButtons.UndoButton != null)
                    this.DefaultButtons.UndoButton.Enabled = false;
            }

            if ((defaultActions & DefaultAction.Redo) == DefaultAction.Redo)
            {
                if (this.DefaultButtons.RedoButton != null)
                    this.DefaultButtons.RedoButton.Enabled = true;
            }
            else
            {
                if (this.DefaultButtons.RedoButton != null)
                    this.DefaultButtons.RedoButton.Enabled = false;
            }

            if ((defaultActions & DefaultAction.Refresh) == DefaultAction.Refresh)
            {
                if (this.DefaultButtons.RefreshButton != null)
                    this.DefaultButtons.RefreshButton.Enabled = true;
            }
            else
            {
                if (this.DefaultButtons.RefreshButton != null)
                    this.DefaultButtons.RefreshButton.Enabled = false;
            }

            if ((defaultActions & DefaultAction.Export) == DefaultAction.Export)
            {
                if (this.DefaultButtons.ExportButton != null)
                    this.DefaultButtons.ExportButton.Enabled = true;
            }
            else
            {
                if (this.DefaultButtons.ExportButton != null)
                    this.DefaultButtons.ExportButton.Enabled = false;
            }

            if ((defaultActions & DefaultAction.Import) == DefaultAction.Import)
            {
                if (this.DefaultButtons.ImportButton != null)
                    this.DefaultButtons.ImportButton.Enabled = true;
            }
            else
            {
                if (this.DefaultButtons.ImportButton != null)
                    this.DefaultButtons.ImportButton.Enabled = false;
            }

            //the navigate directions
            if (Kernel.Instance.GUIManager.FormManager.ActiveForm != null && Kernel.Instance.GUIManager.FormManager.ActiveForm.SupportsNavigate)
            {
                // The navigation toolbar is made visible only in this branch, when there is an
                // active form and that form reports SupportsNavigate.
                if (Kernel.Instance.GUIManager.ToolBarManager.NavigationButtons.NavigationToolBar != null)
                    Kernel.Instance.GUIManager.ToolBarManager.NavigationButtons.NavigationToolBar.Visible = true;

                // Navigation flags come from the form manager alone, unlike the default actions,
                // which also include the navigation panel's flags.
                NavigateAction navigateActions = Kernel.Instance.GUIManager.FormManager.GetCurrentNavigationActions();

                // Same per-flag pattern as the default buttons. Example: with only Next|Last set,
                // First and Previus are disabled and Next and Last are enabled.
                if ((navigateActions & NavigateAction.First) == NavigateAction.First)
                {
                    if (this.NavigationButtons.FirstButton != null)
                        this.NavigationButtons.FirstButton.Enabled = true;
                }
                else
                {
                    if (this.NavigationButtons.FirstButton != null)
                        this.NavigationButtons.FirstButton.Enabled = false;
                }

                if ((navigateActions & NavigateAction.Previus) == NavigateAction.Previus)
                {
                    if (this.NavigationButtons.PreviusButton != null)
                        this.NavigationButtons.PreviusButton.Enabled = true;
                }
                else
                {
                    if (this.NavigationButtons.PreviusButton != null)
                        this.NavigationButtons.PreviusButton.Enabled = false;
                }

                if ((navigateActions & NavigateAction.Next) == NavigateAction.Next)
                {
                    if (this.NavigationButtons.NextButton != null)
                        this.NavigationButtons.NextButton.Enabled = true;
                }
                else
                {
                    if (this.NavigationButtons.NextButton != null)
                        this.NavigationButtons.NextButton.Enabled = false;
                }

                if ((navigateActions & NavigateAction.Last) == NavigateAction.Last)
                {
                    if (this.NavigationButtons.LastButton != null)
                        this.NavigationButtons.LastButton.Enabled = true;
                }
                else
                {
                    if (this.NavigationButtons.LastButton != null)
                        this.NavigationButtons.LastButton.Enabled = false;
                }
            }
            else
            {
                // Reached when there is no active form or it does not support navigation. All four
                // buttons are disabled and the toolbar is hidden, and any exception while doing so
                // is swallowed.
                try
                {
                    if (this.NavigationButtons.FirstButton != null)
                        this.NavigationButtons.FirstButton.Enabled = false;

                    if (this.NavigationButtons.PreviusButton != null)
                        this.NavigationButtons.PreviusButton.Enabled = false;

                    if (this.NavigationButtons.NextButton != null)
                        this.NavigationButtons.NextButton.Enabled = false;

                    if (this.NavigationButtons.LastButton != null)
                        this.NavigationButtons.LastButton.Enabled = false;

                    if (Kernel.Instance.GUIManager.ToolBarManager.NavigationButtons.NavigationToolBar != null)
                        Kernel.Instance.GUIManager.ToolBarManager.NavigationButtons.NavigationToolBar.Visible = false;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Updates the form button states.
        /// </summary>
        private void UpdateFormButtonStates()
        {
            //disable all buttons
            foreach (IToolBase tool in Kernel.Instance.GUIManager.ToolBarManager.CreatedTools)
            {
                // Every created tool of the kernel's toolbar manager starts out disabled, so after
                // this method only tools that some form or module re-enables stay on.
                tool.Enabled = false;
            }

            //let all forms update their buttons
            foreach (DictionaryEntry de in Kernel.Instance.GUIManager.FormManager.Forms)
            {
                // Each value in FormManager.Forms is cast to IModuleBaseForm, so a value of
                // another type throws InvalidCastException. Every form in the collection is asked
                // to update its buttons, not just the active one.
                IModuleBaseForm frm = (IModuleBaseForm)de.Value;
                frm.UpdateToolBarButtonStates();
            }

            foreach (DictionaryEntry de in Kernel.Instance.ModuleManager.Modules)
            {
                // Each loaded module also gets a chance to re-enable its tools after the forms
                // have run. Values are cast to ModuleBase, so a value of another type throws
                // InvalidCastException.
                ModuleBase mod = (ModuleBase)de.Value;
                mod.UpdateToolBarButtonStates();
            }
        }
    }
}
