/*
 * Names the message box icon choices, each with a fixed integer.
 */
using System.Windows.Forms;

namespace Rallerel.Bestellclient.App.Shared.WindowsApi
{
    public enum TorreviaMessageBoxIcon
    {
        /// <summary>
        /// Zero, so unset fields of this type default to None.
        /// </summary>
        None = 0,
        Error = 1,
        Information = 2,
        Stop = 3,
        Warning = 4,
        Question = 5
    }
}
