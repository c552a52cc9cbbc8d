/*
 * Abstracts message box display behind five Show overloads. Each overload adds one parameter to
 * the one before, from text alone up to the default button, and all of them return the user's
 * DialogResult.
 */
using System.Windows.Forms;

namespace Rallerel.Herkules.SharedInterfaces.GUI
{
    public interface IMessageBox
    {
        DialogResult Show(string text);
        DialogResult Show(string text, string caption);
        DialogResult Show(string text, string caption, MessageBoxButtons buttons);
        DialogResult Show(string text, string caption, MessageBoxButtons buttons,MessageBoxIcon icon);
        DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton);
    }
}
