// Stand-in for the Windows API Code Pack task dialog, which needs the Windows shell: it shows a Windows Forms message box with the same texts, buttons and icon.
using System;
using System.Windows.Forms;

namespace Microsoft.WindowsAPICodePack.Dialogs
{
    /// <summary>The standard buttons of a task dialog.</summary>
    [Flags]
    public enum TaskDialogStandardButtons { None = 0, Ok = 1, Yes = 2, No = 4, Cancel = 8, Retry = 16, Close = 32 }

    /// <summary>The button that closed a task dialog.</summary>
    public enum TaskDialogResult { None, Ok, Yes, No, Cancel, Retry, Close, CustomButtonClicked }

    /// <summary>The standard icons of a task dialog.</summary>
    public enum TaskDialogStandardIcon { None, Warning, Error, Information, Shield }

    /// <summary>A dialog with an instruction, a text, standard buttons and an icon.</summary>
    public class TaskDialog
    {
        /// <summary>The text below the instruction.</summary>
        public string Text { get; set; }

        /// <summary>The main instruction.</summary>
        public string InstructionText { get; set; }

        /// <summary>The window caption.</summary>
        public string Caption { get; set; }

        /// <summary>The buttons.</summary>
        public TaskDialogStandardButtons StandardButtons { get; set; }

        /// <summary>The icon.</summary>
        public TaskDialogStandardIcon Icon { get; set; }

        /// <summary>The handle of the owner window.</summary>
        public IntPtr OwnerWindowHandle { get; set; }

        /// <summary>Shows the dialog modally and returns the button that closed it.</summary>
        public TaskDialogResult Show()
        {
            string message = string.IsNullOrEmpty(InstructionText) ? Text : InstructionText + Environment.NewLine + Environment.NewLine + Text;
            Control owner = OwnerWindowHandle == IntPtr.Zero ? null : Control.FromHandle(OwnerWindowHandle);
            DialogResult result = MessageBox.Show(owner, message, Caption, Buttons(), MessageIcon());
            switch (result)
            {
                case DialogResult.Yes: return TaskDialogResult.Yes;
                case DialogResult.No: return TaskDialogResult.No;
                case DialogResult.Retry: return TaskDialogResult.Retry;
                case DialogResult.Cancel: return TaskDialogResult.Cancel;
                case DialogResult.OK: return Has(TaskDialogStandardButtons.Ok) ? TaskDialogResult.Ok : TaskDialogResult.Close;
                default: return TaskDialogResult.None;
            }
        }

        private bool Has(TaskDialogStandardButtons button)
        {
            return (StandardButtons & button) != 0;
        }

        /// <summary>The message box buttons that come nearest to the standard buttons.</summary>
        private MessageBoxButtons Buttons()
        {
            bool cancel = Has(TaskDialogStandardButtons.Cancel);
            if (Has(TaskDialogStandardButtons.Yes) || Has(TaskDialogStandardButtons.No))
                return cancel ? MessageBoxButtons.YesNoCancel : MessageBoxButtons.YesNo;
            if (Has(TaskDialogStandardButtons.Retry)) return MessageBoxButtons.RetryCancel;
            return cancel ? MessageBoxButtons.OKCancel : MessageBoxButtons.OK;
        }

        private MessageBoxIcon MessageIcon()
        {
            switch (Icon)
            {
                case TaskDialogStandardIcon.Error: return MessageBoxIcon.Error;
                case TaskDialogStandardIcon.Information: return MessageBoxIcon.Information;
                case TaskDialogStandardIcon.Warning:
                case TaskDialogStandardIcon.Shield: return MessageBoxIcon.Warning;
                default: return MessageBoxIcon.None;
            }
        }
    }
}
