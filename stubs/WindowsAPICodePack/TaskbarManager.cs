// Stand-in for the Windows API Code Pack taskbar, which needs the Windows shell: the progress and overlay icon are kept as state.
using System.Drawing;

namespace Microsoft.WindowsAPICodePack.Taskbar
{
    /// <summary>The state of the taskbar button's progress bar.</summary>
    public enum TaskbarProgressBarState { NoProgress, Indeterminate, Normal, Error, Paused }

    /// <summary>The application's taskbar button; its progress and overlay are kept here.</summary>
    public class TaskbarManager
    {
        private static readonly TaskbarManager instance = new TaskbarManager();

        private TaskbarManager() { }

        /// <summary>Whether the taskbar can be used; the state kept here always can.</summary>
        public static bool IsPlatformSupported
        {
            get { return true; }
        }

        /// <summary>The taskbar button of the application.</summary>
        public static TaskbarManager Instance
        {
            get { return instance; }
        }

        /// <summary>The state of the progress bar.</summary>
        public TaskbarProgressBarState ProgressState { get; private set; }

        /// <summary>The progress value.</summary>
        public int ProgressValue { get; private set; }

        /// <summary>The progress maximum.</summary>
        public int ProgressMaximum { get; private set; }

        /// <summary>The overlay icon, or null.</summary>
        public Icon OverlayIcon { get; private set; }

        /// <summary>The overlay's accessibility text.</summary>
        public string OverlayText { get; private set; }

        /// <summary>Sets the state of the progress bar.</summary>
        public void SetProgressState(TaskbarProgressBarState state) { ProgressState = state; }

        /// <summary>Sets the progress value of the maximum.</summary>
        public void SetProgressValue(int currentValue, int maximumValue)
        {
            ProgressValue = currentValue;
            ProgressMaximum = maximumValue;
        }

        /// <summary>Sets the overlay icon and its text; a null icon removes the overlay.</summary>
        public void SetOverlayIcon(Icon icon, string accessibilityText)
        {
            OverlayIcon = icon;
            OverlayText = accessibilityText;
        }
    }
}
