using System;

namespace Rallerel.Herkules.SharedInterfaces.GUI
{
    /// <summary>
    /// A navigation panel showing a module form.
    /// </summary>
    public class NavPanel
    {
        private Guid _panelId;
        private string _caption;
        private LocationNames _location;
        private IModuleBaseForm _panelControl;

        public NavPanel(Guid panelId, string caption, IModuleBaseForm panelControl)
        {
            _panelId = panelId;
            _caption = caption;
            _panelControl = panelControl;
        }

        /// <summary>Key of the panel in the NavPanelManager.</summary>
        public Guid PanelId { get { return _panelId; } set { _panelId = value; } }
        public string Caption { get { return _caption; } set { _caption = value; } }
        public LocationNames Location { get { return _location; } set { _location = value; } }
        /// <summary>The form shown in the panel; it receives tool events.</summary>
        public IModuleBaseForm PanelControl { get { return _panelControl; } set { _panelControl = value; } }
    }

    /// <summary>
    /// Names the panel that became active (null when none is).
    /// </summary>
    public class ActivePanelChangedEventArgs : EventArgs
    {
        private NavPanel _panel;

        public ActivePanelChangedEventArgs(NavPanel panel)
        {
            _panel = panel;
        }

        public NavPanel Panel { get { return _panel; } }
    }
}
