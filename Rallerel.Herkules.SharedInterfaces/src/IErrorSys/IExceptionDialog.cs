using System.Windows.Forms;
using Rallerel.Herkules.SharedInterfaces.GUI;

namespace Rallerel.Herkules.IErrorSys
{
    /// <summary>
    /// A dialog that shows an error with its cause, effect, user action and details and up to
    /// three buttons.
    /// </summary>
    public interface IExceptionDialog
    {
        string Caption { get; set; }
        /// <summary>Cause of the error.</summary>
        string ErrorText { get; set; }
        /// <summary>Effect of the error.</summary>
        string ScopeText { get; set; }
        /// <summary>What the user can do.</summary>
        string ActionText { get; set; }
        /// <summary>Further details.</summary>
        string MoreText { get; set; }
        ButtonProperties Button1 { get; set; }
        ButtonProperties Button2 { get; set; }
        ButtonProperties Button3 { get; set; }
        MessageBoxIcon IconIndex { get; set; }
        /// <summary>Shows the dialog modally and returns the result of the pressed button.</summary>
        DialogResult ShowException();
    }
}
