/*
 * Tracks the navigation panels of the GUI and which one is active. Panels are kept in a Guid-keyed
 * table, and SetActivePanel looks one up and assigns it to ActivePanel. The ActivePanel setter
 * refreshes the kernel's toolbar buttons and then raises ActivePanelChanged.
 * GetCurrentDefaultActions turns the active panel's module form capabilities into a flags value.
 * ToolClicked offers a toolbar event to each panel's control until one handles it.
 */
using System;
using System.Windows.Forms;
using Rallerel.Herkules.SharedInterfaces.GUI;
using Rallerel.Herkules.Kernel.GUI;
using System.Collections;


namespace Rallerel.Herkules.Kernel.GUI
{
    public class NavPanelManager : INavPanelManager
    {
        NavPanel _activePanel;



        #region INavPanelManager Members

        public NavPanelManager()
        {
            // Created here so Panels is never null, even though the field is declared further
            // down.
            this.panelList = new Hashtable();
        }

        public NavPanel ActivePanel
        {
            get
            {
                return this._activePanel;
            }
            set
            {
                // The toolbar refresh runs before subscribers are notified. Both happen on every
                // assignment, even when the same panel or null is assigned.
                this._activePanel = value;
                Kernel.Instance.GUIManager.ToolBarManager.UpdateButtonStates();
                if (ActivePanelChanged != null)
                {
                    ActivePanelChanged(this, new ActivePanelChangedEventArgs(value));
                }
            }
        }


        public Rallerel.Herkules.SharedInterfaces.GUI.DefaultAction GetCurrentDefaultActions()
        {
            // Starts with no flags, so a null ActivePanel yields 0. Each supported capability ORs
            // in its flag; a form that supports only Save and Print gives Save | Print.
            Rallerel.Herkules.SharedInterfaces.GUI.DefaultAction da = 0;

            if (ActivePanel != null)
            {
                Rallerel.Herkules.SharedInterfaces.GUI.IModuleBaseForm moduleForm = ActivePanel.PanelControl;
                if (moduleForm.SupportsSave)
                {
                    da |= Rallerel.Herkules.SharedInterfaces.GUI.DefaultAction.Save;
                }
                if (moduleForm.SupportsSaveAs)
                {
                    da |= Rallerel.Herkules.SharedInterfaces.GUI.DefaultAction.SaveAs;
                }
                if (moduleForm.SupportsPrinting)
                {
                    da |= Rallerel.Herkules.SharedInterfaces.GUI.DefaultAction.Print;
                }
                if (moduleForm.SupportsPrintPreview)
                {
                    da |= Rallerel.Herkules.SharedInterfaces.GUI.DefaultAction.PrintPreview;
                }

                if (moduleForm.SupportsUndo)
                {
                    da |= Rallerel.Herkules.SharedInterfaces.GUI.DefaultAction.Undo;
                }
                if (moduleForm.SupportsRedo)
                {
                    da |= Rallerel.Herkules.SharedInterfaces.GUI.DefaultAction.Redo;
                }
            }
            return da;
        }
        #endregion


        /// <summary>Occurs when the ActivePanel-Property changed.</summary>
        public event System.EventHandler<ActivePanelChangedEventArgs> ActivePanelChanged;

        #region INavPanelManager Members

        public void SetActivePanel(Guid PanelKey)
        {
            // Hashtable returns null for a missing key, so an unknown Guid leaves the active panel
            // unchanged and raises no event. A stored value that is not a NavPanel makes the cast
            // throw.
            Rallerel.Herkules.SharedInterfaces.GUI.NavPanel np = (Rallerel.Herkules.SharedInterfaces.GUI.NavPanel)this.Panels[PanelKey];

            if (np != null)
            {
                this.ActivePanel = np;
            }
        }

        public bool ToolClicked(Rallerel.Herkules.SharedInterfaces.GUI.ToolEvent te)
        {
            bool resultVar = false;
            
            // Walks the panel table of the kernel's registered manager rather than this.Panels.
            // Hashtable order is not insertion order, so which panel gets the event first is not
            // fixed.
            foreach (System.Collections.DictionaryEntry dicEntry in Kernel.Instance.GUIManager.NavPanelManager.Panels)
            {
                NavPanel nPanel = (NavPanel)dicEntry.Value;
             
                // Panels without a control are skipped rather than asked.
                if (nPanel.PanelControl != null)
                {

                    if (nPanel.PanelControl.HandleEvent(te)) //Module Handled the Event
                    {
                        resultVar = true;
                        // The first control that reports the event as handled ends the search.
                        // With no panels, or no control that handles the event, the result stays
                        // false.
                        break;                        
                    }
                }
            }
            return resultVar;
        }

        private Hashtable panelList;
        /// <summary>
        /// The live table is returned, so callers add and remove panels directly. Keys must be
        /// Guids for SetActivePanel to find them.
        /// </summary>
        public Hashtable Panels
        {
            get { return this.panelList; }
        }

        #endregion


    }
}
