using System;
using System.Windows.Forms;

namespace Rallerel.Herkules.IErrorSys
{
    /// <summary>
    /// Installs the global exception handlers and shows or logs exceptions; the kernel reaches
    /// the error system through this interface.
    /// </summary>
    public interface IExceptionManager
    {
        /// <summary>Saves a screenshot with each logged exception.</summary>
        bool TakeScreenshot { get; set; }
        /// <summary>Skips installing the handlers while a debugger is attached.</summary>
        bool IgnoreDebugErrors { get; set; }
        /// <summary>Shows the exception dialog.</summary>
        bool DisplayDialog { get; set; }
        /// <summary>Writes the exception to the log file.</summary>
        bool LogToFile { get; set; }
        /// <summary>Writes a bug report file.</summary>
        bool LogToBugReport { get; set; }
        /// <summary>Writes the exception to the event log.</summary>
        bool LogToEventLog { get; set; }
        /// <summary>Ends the process after an unhandled exception.</summary>
        bool KillAppOnException { get; set; }
        /// <summary>Folder of the log files.</summary>
        string LogPath { get; set; }
        /// <summary>Name of the log file.</summary>
        string LogFileName { get; set; }
        /// <summary>File extension of bug reports.</summary>
        string LogBugReportExt { get; set; }
        /// <summary>Adds the environment to the log.</summary>
        bool LogToEnviroment { get; set; }

        /// <summary>Installs the handlers for a windows application.</summary>
        void Install();
        /// <summary>Installs the handlers; bConsole turns the message box off.</summary>
        void Install(bool bConsole);

        /// <summary>The dialog manager used to show exceptions.</summary>
        IExceptionDialogManager DialogManager { get; }

        /// <summary>Shows the exception in the standard dialog.</summary>
        DialogResult ShowException(Exception ex);
        /// <summary>Shows the exception with cause, effect and user action.</summary>
        DialogResult ShowException(Exception ex, string strUrsache, string strWirkung, string strUserAktion);
        /// <summary>Shows the exception with the given buttons and icon.</summary>
        DialogResult ShowException(Exception ex, string strUrsache, string strWirkung, string strUserAktion, MessageBoxButtons btnDefault, MessageBoxIcon icoDefault);
    }
}
