/*
 * Declares the default-button choice for error dialogs and the manager that shows them through a
 * replaceable dialog type implementing IExceptionDialog. The ShowDialog overloads grow one
 * argument at a time, so callers pass only the settings they need, and each returns a
 * DialogResult.
 */
using System;
using System.Windows.Forms;

namespace Rallerel.Herkules.IErrorSys
{
    /// <summary>
    /// Default button of the exception dialog.
    /// </summary>
    public enum UserErrorDefaultButton
    {
        /// <summary>
        /// The values 0, 1 and 2 stand for IExceptionDialog.Button1, Button2 and Button3 in that
        /// order.
        /// </summary>
        Button1 = 0,
        Button2 = 1,
        Button3 = 2
    }

    /// <summary>
    /// Shows error dialogs; the dialog class can be swapped for any type implementing
    /// <see cref="IExceptionDialog"/>.
    /// </summary>
    public interface IExceptionDialogManager
    {
        /// <summary>Type of the dialog that is shown (must implement IExceptionDialog).</summary>
        Type ExceptionDialogClassType { get; set; }

        DialogResult ShowDialog(String strUrsache, String strWirkung, String strUserAktion);
        /// <summary>
        /// Details come either as an Exception object or, in the strMoreDetails overloads, as ready
        /// text.
        /// </summary>
        DialogResult ShowDialog(String strUrsache, String strWirkung, String strUserAktion, Exception objException);
        DialogResult ShowDialog(String strUrsache, String strWirkung, String strUserAktion, Exception objException, MessageBoxButtons Buttons);
        /// <summary>
        /// MessageBoxIcon names alias each other, so Hand, Stop and Error pick the same icon.
        /// </summary>
        DialogResult ShowDialog(String strUrsache, String strWirkung, String strUserAktion, Exception objException, MessageBoxButtons Buttons, MessageBoxIcon Icon);
        DialogResult ShowDialog(String strUrsache, String strWirkung, String strUserAktion, Exception objException, MessageBoxButtons Buttons, MessageBoxIcon Icon, UserErrorDefaultButton DefaultButton);
        DialogResult ShowDialog(String strUrsache, String strWirkung, String strUserAktion, String strMoreDetails);
        DialogResult ShowDialog(String strUrsache, String strWirkung, String strUserAktion, String strMoreDetails, MessageBoxButtons Buttons);
        DialogResult ShowDialog(String strUrsache, String strWirkung, String strUserAktion, String strMoreDetails, MessageBoxButtons Buttons, MessageBoxIcon Icon);
        DialogResult ShowDialog(String strUrsache, String strWirkung, String strUserAktion, String strMoreDetails, MessageBoxButtons Buttons, MessageBoxIcon Icon, UserErrorDefaultButton DefaultButton);
        /// <summary>
        /// The only overload without cause, effect and action texts from the caller.
        /// </summary>
        DialogResult ShowDialog(Exception ex);
    }
}
