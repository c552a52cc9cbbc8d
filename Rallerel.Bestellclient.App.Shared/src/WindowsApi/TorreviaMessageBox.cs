/*
 * Shows a message as a Windows task dialog when the OS version is above 6.0.0 and the user setting
 * ShowVistaWin7MessageBox is on. Otherwise it uses a DevExpress XtraMessageBox. All Show overloads
 * lead to the six-parameter one, filling in empty strings, an OK button and no icon. Helper
 * methods translate WinForms buttons and TorreviaMessageBoxIcon into task dialog values, and map
 * the task dialog result back to a DialogResult. If the task dialog throws, the same message
 * appears in an XtraMessageBox instead.
 */
using System;
using System.Windows.Forms;
using Microsoft.WindowsAPICodePack.Dialogs;
using DevExpress.XtraEditors;
using Rallerel.Bestellclient.App.Shared.Settings;

namespace Rallerel.Bestellclient.App.Shared.WindowsApi
{
    public class TorreviaMessageBox
    {
        private static bool IsVistaOrHigher
        {
            // Version compares major, minor, build and revision in order. Vista's 6.0.6000 is
            // greater than 6.0.0 through its build number, and 5.1 is not greater.
            get { return System.Environment.OSVersion.Version > new Version(6, 0, 0); }
        }


        /// <summary>
        /// Zeigt eine Windows-Message-Box im modernen Milchglas-Style 
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static DialogResult Show(string text)
        {
            // The missing caption becomes an empty string.
            return Show(text, "");
        }

        public static DialogResult Show(string text, string caption)
        {
            // The instruction text is empty here, so the classic box shows only the text and two
            // trailing line breaks.
            return Show(text, "", caption);
        }

        public static DialogResult Show(string text, string instructionText, string caption)
        {
            return Show(text, instructionText, caption, MessageBoxButtons.OK);

        }

        public static DialogResult Show(string text, string instructionText, string caption, MessageBoxButtons buttons)
        {
            return Show(text, instructionText, caption, buttons, TorreviaMessageBoxIcon.None);
        }

        public static DialogResult Show(string text, string instructionText, string caption, MessageBoxButtons buttons, TorreviaMessageBoxIcon icon)
        {
            // No owner is given, so the task dialog gets no owner window handle.
            return Show(null, text, instructionText, caption, buttons, icon);
        }

        public static DialogResult Show(IWin32Window owner, string text, string instructionText, string caption, MessageBoxButtons buttons, TorreviaMessageBoxIcon icon)
        {
            // wenn OS = VISTA oder höher
            // und nicht explizit die alte MessageBox eingestellt wird, verwende VISTA-WIN7-TaskDialog
            // sonst nimm die klassische MessageBox

            // die Entscheidung kann man auch beeinflussen, indem man die Glasstil-Nachrichtenbox explizit abstellt.
            // das setzt man in den Anwendungseinstellungen
            if (IsVistaOrHigher && UserSettings.CurrentUserSettings.BehaviorSettings.ShowVistaWin7MessageBox)
            {
                try
                {
                    // Reading CurrentUserSettings above loads the settings file if it has not been
                    // loaded yet.
                    var dlg = new TaskDialog();
                    dlg.Text = text;
                    dlg.InstructionText = instructionText;
                    dlg.Caption = caption;
                    // For AbortRetryIgnore this throws PlatformNotSupportedException, which the
                    // first catch turns into a classic box with those buttons.
                    dlg.StandardButtons = GetTaskDialogButtons(buttons);
                    dlg.Icon = GetTaskDialogIcon(icon);

                    if (owner != null)
                    {
                        dlg.OwnerWindowHandle = owner.Handle;
                    }

                    // Show blocks until the dialog closes, and its result is translated into a
                    // WinForms DialogResult.
                    return GetDialogResult(dlg.Show());
                }
                catch (PlatformNotSupportedException)
                {
                    // The instruction text follows the main text after a blank line, because the
                    // classic box has no separate field for it.
                    return XtraMessageBox.Show(text + "\r\n\r\n" + instructionText, caption, buttons, GetMessageBoxIcon(icon));
                }
                catch (Exception exc)
                {
                    exc.ToString();
                    // Any other task dialog failure is discarded and falls back to the same
                    // classic box.
                    return XtraMessageBox.Show(text + "\r\n\r\n" + instructionText, caption, buttons, GetMessageBoxIcon(icon));
                }
            }
            else
            {
                return XtraMessageBox.Show(text + "\r\n\r\n" + instructionText, caption, buttons, GetMessageBoxIcon(icon));
            }
        }

        private static TaskDialogStandardButtons GetTaskDialogButtons(MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case MessageBoxButtons.YesNo:
                    return TaskDialogStandardButtons.Yes | TaskDialogStandardButtons.No;
                case MessageBoxButtons.YesNoCancel:
                    return TaskDialogStandardButtons.Yes | TaskDialogStandardButtons.No | TaskDialogStandardButtons.Cancel;
                case MessageBoxButtons.OK:
                    return TaskDialogStandardButtons.Ok;
                case MessageBoxButtons.OKCancel:
                    return TaskDialogStandardButtons.Ok | TaskDialogStandardButtons.Cancel;
                case MessageBoxButtons.RetryCancel:
                    return TaskDialogStandardButtons.Retry | TaskDialogStandardButtons.Cancel;
                case MessageBoxButtons.AbortRetryIgnore:
                    // A task dialog has no Abort or Ignore button, so the classic box shows these.
                    throw new PlatformNotSupportedException();
                default:
                    // Any unlisted button value gives a single Close button, which GetDialogResult
                    // maps to OK.
                    return TaskDialogStandardButtons.Close;
            }
        }

        private static DialogResult GetDialogResult(TaskDialogResult result)
        {
            switch (result)
            {
                case TaskDialogResult.Ok:
                    return DialogResult.OK;
                case TaskDialogResult.Yes:
                    return DialogResult.Yes;
                case TaskDialogResult.No:
                    return DialogResult.No;
                case TaskDialogResult.Retry:
                    return DialogResult.Retry;
                case TaskDialogResult.Cancel:
                    return DialogResult.Cancel;
                case TaskDialogResult.Close:
                    // Close counts as OK, matching the single Close button used by the default
                    // case above.
                    return DialogResult.OK;
                case TaskDialogResult.CustomButtonClicked:
                    // No custom buttons are added in this class, so this case and unknown results
                    // both give None.
                    return DialogResult.None;
                default:
                    return DialogResult.None;
            }
        }


        private static MessageBoxIcon GetMessageBoxIcon(TorreviaMessageBoxIcon icon)
        {
            switch (icon)
            {
                case TorreviaMessageBoxIcon.None:
                    return MessageBoxIcon.None;
                case TorreviaMessageBoxIcon.Error:
                    // In the classic box, Error and Stop both show the Hand icon. The task dialog
                    // tells them apart.
                    return MessageBoxIcon.Hand;
                case TorreviaMessageBoxIcon.Information:
                    return MessageBoxIcon.Asterisk;
                case TorreviaMessageBoxIcon.Stop:
                    return MessageBoxIcon.Hand;
                case TorreviaMessageBoxIcon.Warning:
                    return MessageBoxIcon.Exclamation;
                case TorreviaMessageBoxIcon.Question:
                    return MessageBoxIcon.Question;
                default:
                    return MessageBoxIcon.None;
            }
        }

        private static TaskDialogStandardIcon GetTaskDialogIcon(TorreviaMessageBoxIcon icon)
        {
            switch (icon)
            {
                case TorreviaMessageBoxIcon.Error:
                    return TaskDialogStandardIcon.Error;
                case TorreviaMessageBoxIcon.Information:
                    return TaskDialogStandardIcon.Information;
                case TorreviaMessageBoxIcon.Stop:
                    // Stop maps to the shield icon rather than the error icon.
                    return TaskDialogStandardIcon.Shield;
                case TorreviaMessageBoxIcon.Warning:
                    return TaskDialogStandardIcon.Warning;
                default:
                    // Question has no case here, so the task dialog shows no icon for it, while
                    // the classic box shows the question icon.
                    return TaskDialogStandardIcon.None;
            }
        }


    }
}
