/*
 * Controls the application's Windows taskbar button through the TaskbarManager of
 * Microsoft.WindowsAPICodePack: the progress value, the progress state and the overlay icon. Every
 * method follows one pattern. If the platform lacks taskbar support, it does nothing. On
 * MainForm's UI thread, it applies the change directly. From any other thread, it posts the same
 * call with its arguments through MainForm.BeginInvoke, which re-enters the method where
 * InvokeRequired is false. While MainForm is null, every method returns without effect.
 * PlatformNotSupportedException is swallowed, and any other exception is shown in a
 * TorreviaMessageBox.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.WindowsAPICodePack.Taskbar;

namespace Rallerel.Bestellclient.App.Shared.WindowsApi
{
    public static class TaskBar
    {
        /// <summary>
        /// All methods use this form both for the thread check and as the BeginInvoke target, so
        /// its thread owns every taskbar update.
        /// </summary>
        private static Form _MainForm;
        public static Form MainForm
        {
            get { return _MainForm; }
            set { _MainForm = value; }
        }

        /// <summary>
        /// Progress is passed to SetProgressValue with a maximum of 100, so a value of 40 shows a
        /// 40% filled bar. The state is set to Normal first, so calling this after SetTaskBarError
        /// or SetTaskBarPause returns the bar to the normal state.
        /// </summary>
        public static void SetTaskBarProgres(int Progress)
        {
            if (TaskbarManager.IsPlatformSupported)
            {
                // InvokeRequired is false on the form's own thread, so the direct path runs only
                // there, and calls from any other thread are marshalled by the else branch.
                if (MainForm != null && !MainForm.InvokeRequired)
                {
                    try
                    {
                        TaskbarManager.Instance.SetProgressState
                            (TaskbarProgressBarState.Normal);
                        TaskbarManager.Instance.SetProgressValue(Progress, 100);
                    }
                    catch (PlatformNotSupportedException)
                    {

                    }
                    catch (Exception ex)
                    {
                        // Any failure other than missing platform support is shown with its full
                        // text, including the stack trace.
                        TorreviaMessageBox.Show(ex.ToString());
                    }
                }
                else
                {
                    if (MainForm != null)
                    {
                        // BeginInvoke returns at once and hands Progress to the re-entered call on
                        // the UI thread, so the caller does not wait for the update.
                        MainForm.BeginInvoke(new Action<int>(SetTaskBarProgres), Progress);
                    }
                }
            }
        }
        /// <summary>
        /// NoProgress removes any bar and any state colouring from the taskbar button.
        /// </summary>
        public static void SetTaskBarNormalStyle()
        {
            if (TaskbarManager.IsPlatformSupported)
            {
                if (MainForm != null && !MainForm.InvokeRequired)
                {
                    try
                    {
                        TaskbarManager.Instance.SetProgressState
                            (TaskbarProgressBarState.NoProgress);
                    }
                    catch (PlatformNotSupportedException)
                    {

                    }
                    catch (Exception ex)
                    {
                        TorreviaMessageBox.Show(ex.ToString());
                    }
                }
                else
                {
                    if (MainForm != null)
                    {
                        MainForm.BeginInvoke(new EmptyDelegate(SetTaskBarNormalStyle));
                    }
                }
            }
        }
        /// <summary>
        /// Indeterminate shows a moving bar for work of unknown length. A later SetTaskBarProgres
        /// switches the state back to Normal.
        /// </summary>
        public static void SetTaskBarMarqueeProgres()
        {
            if (TaskbarManager.IsPlatformSupported)
            {
                if (MainForm != null && !MainForm.InvokeRequired)
                {
                    try
                    {
                        TaskbarManager.Instance.SetProgressState
                            (TaskbarProgressBarState.Indeterminate);
                    }
                    catch (PlatformNotSupportedException)
                    {

                    }
                    catch (Exception ex)
                    {
                        TorreviaMessageBox.Show(ex.ToString());
                    }
                }
                else
                {
                    if (MainForm != null)
                    {
                        MainForm.BeginInvoke(new EmptyDelegate(SetTaskBarMarqueeProgres));
                    }
                }
            }
        }

        /// <summary>
        /// Switches the bar to the Error state without changing its value. SetTaskBarProgres or
        /// SetTaskBarNormalStyle clears it.
        /// </summary>
        public static void SetTaskBarError()
        {
            if (TaskbarManager.IsPlatformSupported)
            {
                if (MainForm != null && !MainForm.InvokeRequired)
                {
                    try
                    {
                        TaskbarManager.Instance.SetProgressState
                            (TaskbarProgressBarState.Error);
                    }
                    catch (PlatformNotSupportedException)
                    {

                    }
                    catch (Exception ex)
                    {
                        TorreviaMessageBox.Show(ex.ToString());
                    }
                }
                else
                {
                    if (MainForm != null)
                    {
                        MainForm.BeginInvoke(new EmptyDelegate(SetTaskBarError));
                    }
                }
            }
        }

        /// <summary>
        /// The Paused state is cleared the same way as the Error state.
        /// </summary>
        public static void SetTaskBarPause()
        {
            if (TaskbarManager.IsPlatformSupported)
            {
                if (MainForm != null && !MainForm.InvokeRequired)
                {
                    try
                    {
                        TaskbarManager.Instance.SetProgressState
                            (TaskbarProgressBarState.Paused);
                    }
                    catch (PlatformNotSupportedException)
                    {

                    }
                    catch (Exception ex)
                    {
                        TorreviaMessageBox.Show(ex.ToString());
                    }
                }
                else
                {
                    if (MainForm != null)
                    {
                        MainForm.BeginInvoke(new EmptyDelegate(SetTaskBarPause));
                    }
                }
            }
        }

        /// <summary>
        /// Passes icon and text unchanged to SetOverlayIcon, and both are carried along when the
        /// call is posted to the UI thread.
        /// </summary>
        public static void SetOverlayImage(Icon icon, string text)
        {
            if (TaskbarManager.IsPlatformSupported)
            {
                if (MainForm != null && !MainForm.InvokeRequired)
                {
                    try
                    {
                        TaskbarManager.Instance.SetOverlayIcon(icon, text);
                    }
                    catch (PlatformNotSupportedException)
                    {

                    }
                    catch (Exception ex)
                    {
                        TorreviaMessageBox.Show(ex.ToString());
                    }
                }
                else
                {
                    if (MainForm != null)
                    {
                        MainForm.BeginInvoke(new Action<Icon, string>(SetOverlayImage), icon, text);
                    }
                }
            }
        }

    }
}
