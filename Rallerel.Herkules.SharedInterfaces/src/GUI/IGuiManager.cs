using System.Threading;

namespace Rallerel.Herkules.SharedInterfaces.GUI
{
    /// <summary>
    /// Entry to the kernel's GUI services: toolbar, navigation panels, status bar, dock panels,
    /// the form manager of the display type in use, and status threads.
    /// </summary>
    public interface IGuiManager
    {
        /// <summary>Runs the method under a status dialog of the given style.</summary>
        void StartStatusThread(StatusDisplayStyle DisplayStyle, ThreadStart Method);
        void StartStatusThread(StatusDisplayStyle DisplayStyle, ParameterizedThreadStart paramMethod, object parameter);
        void StartStatusThread(StatusDialogInitValues statusInformations, StatusDisplayStyle DisplayStyle, ThreadStart Method);
        void StartStatusThread(StatusDialogInitValues statusInformations, StatusDisplayStyle DisplayStyle, ParameterizedThreadStart paramMethod, object parameter);

        IStatusDialog StatusDialog { get; set; }
        IDockPanelManager DockPanelManager { get; }
        IToolBarManager ToolBarManager { get; }
        IStatusBarManager StatusBarManager { get; }
        INavPanelManager NavPanelManager { get; }
        IFormManager FormManager { get; }
    }

    /// <summary>
    /// Holds the dock panels of the main window.
    /// </summary>
    public interface IDockPanelManager
    {
    }

    /// <summary>
    /// Start values of a status dialog.
    /// </summary>
    public class StatusDialogInitValues
    {
        private string _caption;
        private string _statusText;
        private int _progressBarMax;

        public string Caption { get { return _caption; } set { _caption = value; } }
        public string StatusText { get { return _statusText; } set { _statusText = value; } }
        public int ProgressBarMax { get { return _progressBarMax; } set { _progressBarMax = value; } }
    }
}
