/*
 * Reports exceptions to the user and to logs: Install hooks WinForms thread exceptions and
 * AppDomain unhandled exceptions into GenericExceptionHandler, and ShowException lets callers send
 * caught exceptions down the same path. Settings, results and the report text are static fields,
 * so every instance shares one configuration. The handler builds the report text into strException
 * first, then the event log and file writers copy it and record success flags.
 * FormatExceptionForUser reads those flags and that text, so it has to run after them. Last, the
 * handler shows a dialog or console text and may end the process.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Rallerel.Herkules.IErrorSys;

namespace Rallerel.ErrorSys
{
    public class TorreviaExceptionManager : IExceptionManager
    {
        /// <summary>
        /// Like the other settings below, this reads and writes a static field, so a value set
        /// through any instance applies to all instances and to the installed handlers.
        /// </summary>
        public bool TakeScreenshot
        {
            get { return TorreviaExceptionManager.bLogToScreenshot; }
            set { TorreviaExceptionManager.bLogToScreenshot = value; }
        }

        public bool IgnoreDebugErrors
        {
            get { return TorreviaExceptionManager.bIgnoreDebugErrors; }
            set { TorreviaExceptionManager.bIgnoreDebugErrors = value; }
        }

        public bool DisplayDialog
        {
            get { return TorreviaExceptionManager.bLogToUI; }
            set { TorreviaExceptionManager.bLogToUI = value; }
        }

        public bool LogToFile
        {
            get { return TorreviaExceptionManager.bLogToFile; }
            set { TorreviaExceptionManager.bLogToFile = value; }
        }

        public bool LogToBugReport
        {
            get { return TorreviaExceptionManager.bLogToBugReport; }
            set { TorreviaExceptionManager.bLogToBugReport = value; }
        }

        public bool LogToEventLog
        {
            get { return TorreviaExceptionManager.bLogToEventLog; }
            set { TorreviaExceptionManager.bLogToEventLog = value; }
        }

        public bool KillAppOnException
        {
            get { return TorreviaExceptionManager.bKillAppOnException; }
            set { TorreviaExceptionManager.bKillAppOnException = value; }
        }

        public string LogPath
        {
            get { return TorreviaExceptionManager.strLogPath; }
            set
            {
                // An empty string is ignored, so once a folder is set it can't be cleared back to
                // the default through this setter; an empty LogPath makes GetApplicationPath use
                // the application's base directory.
                if (value != "")
                {
                    TorreviaExceptionManager.strLogPath = value;
                }
            }
        }

        public string LogFileName
        {
            get { return TorreviaExceptionManager.strLogFileName; }
            set { TorreviaExceptionManager.strLogFileName = value; }
        }

        public string LogBugReportExt
        {
            get { return TorreviaExceptionManager.strLogBugReportExt; }
            set { TorreviaExceptionManager.strLogBugReportExt = value; }
        }

        public bool LogToEnviroment
        {
            get { return TorreviaExceptionManager.bLogToEnviroment; }
            set { TorreviaExceptionManager.bLogToEnviroment = value; }
        }

        /// <summary>
        /// Static, unlike the settings: GenericExceptionHandler stores each exception it handles
        /// here before anything else, so this returns the most recent one.
        /// </summary>
        public static Exception GetException
        {
            get { return TorreviaExceptionManager.exException; }
            set { TorreviaExceptionManager.exException = value; }
        }

        #region Install

        /// <summary>
        /// Installiert die oben referenzierten Exceptionhandler
        /// </summary>
        /// <remarks>Diese Methode verwenden, wenn keine Konsolenanwendung vorliegt</remarks>
        public void Install()
        {
            // Marks the run as non-console before Install(bool) copies the same value back.
            TorreviaExceptionManager.bConsoleApp = false;
            this.Install(TorreviaExceptionManager.bConsoleApp);
        }

        /// <summary>
        /// Installiert die oben referenzierten Exceptionhandler 
        /// </summary>
        /// <param name="bConsole"></param>
        /// <remarks>
        /// Schaltet die
        /// Meldebox ab wenn sie eine Konsolenanwendung ist.
        /// </remarks>
        public void Install(bool bConsole)
        {
            // Configuration is loaded before the IgnoreDebugErrors check reads its flag; with that
            // flag set and a debugger attached, the method returns without hooking anything and
            // leaves bConsoleApp unchanged.
            TorreviaExceptionLoadConfig.LoadConfigSettings();
            /* Prüfobn Debug Modus an und Fehlerbehandlung dafür aus */
            if (TorreviaExceptionManager.bIgnoreDebugErrors)
                if (Debugger.IsAttached)
                    return;
            /* Fehler behandlung installieren */
            Application.ThreadException -= new ThreadExceptionEventHandler(this.ThreadExceptionHandler);
            // Removing the handler just before adding it keeps repeated Install calls on the same
            // instance at one subscription per event; a delegate bound to another instance does
            // not match and is not removed.
            Application.ThreadException += new ThreadExceptionEventHandler(this.ThreadExceptionHandler);
            AppDomain.CurrentDomain.UnhandledException -= new UnhandledExceptionEventHandler(this.UnhandledExceptionHandler);
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(this.UnhandledExceptionHandler);
            /* Prüfen ob Konsolenanwendung; Spezielle Ausgaben erfolgen od. entfallen */
            TorreviaExceptionManager.bConsoleApp = bConsole;
        }

        #endregion

        public IExceptionDialogManager DialogManager
        {
            get
            {
                // Created once on first access and then shared by all instances;
                // GenericExceptionHandler builds its own dialog manager instead of using this one.
                if (TorreviaExceptionManager.edmDialogMgr == null)
                {
                    TorreviaExceptionManager.edmDialogMgr = new TorreviaExceptionDialogManager();
                }
                return TorreviaExceptionManager.edmDialogMgr;
            }
        }


        /// <summary>
        /// In Standard Box anzeigen.
        /// </summary>
        /// <param name="ex">unser Exception Objekt</param>
        public DialogResult ShowException(Exception ex)
        {
            // Empty strings make GenericExceptionHandler fill in the exception message and its
            // default effect and action texts.
            return ShowException(ex, "", "", "");
        }

        /// <summary>
        /// Exceptionhandler Methode, die die Exception dann anzeigt
        /// </summary>
        /// <param name="ex">unser Exception Objekt</param>
        /// <param name="strUrsache">genauere Ursache des Fehlers</param>
        /// <param name="strWirkung">Auswirkung des Fehlers</param>
        /// <param name="strUserAktion">genaue Beschreibung was der User tun kann</param>
        public DialogResult ShowException(Exception ex, string strUrsache, string strWirkung, string strUserAktion)
        {
            // Abort, Retry and Ignore are offered here; with KillAppOnException set, Abort ends
            // the process while Retry or Ignore return the choice to the caller.
            return ShowException(ex, strUrsache, strWirkung, strUserAktion, MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Exceptionhandler Methode, die die Exception dann anzeigt
        /// </summary>
        /// <param name="ex">unser Exception Objekt</param>
        /// <param name="strUrsache">genauere Ursache des Fehlers</param>
        /// <param name="strWirkung">Auswirkung des Fehlers</param>
        /// <param name="strUserAktion">genaue Beschreibung was der User tun kann</param>
        /// <param name="btnDefault">Welchen Button als Standard benutzen</param>
        /// <param name="icoDefault">Welches Icon als Standard verwenden</param>
        public DialogResult ShowException(Exception ex, string strUrsache, string strWirkung, string strUserAktion, MessageBoxButtons btnDefault, MessageBoxIcon icoDefault)
        {
            return GenericExceptionHandler(ex, strUrsache, strWirkung, strUserAktion, btnDefault, icoDefault);
        }

        #region private functions


        private void ThreadExceptionHandler(object sender, ThreadExceptionEventArgs e)
        {
            // Only an OK button is offered, so with KillAppOnException set, closing the dialog
            // with OK ends the process; the returned choice is discarded.
            this.GenericExceptionHandler(e.Exception, "", "", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void UnhandledExceptionHandler(object sender, UnhandledExceptionEventArgs args)
        {
            // Handles exceptions that no code caught on any thread, using the same report path as
            // the UI thread handler.
            Exception e = (Exception)args.ExceptionObject;
            this.GenericExceptionHandler(e, "", "", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private DialogResult GenericExceptionHandler(Exception objException, string strUrsache, string strWirkung, string strUserAktion, MessageBoxButtons btnDefault, MessageBoxIcon icoDefault)
        {
            TorreviaExceptionManager.exException = objException;
            // vom Zeitpunkt aus der ersten Erzeugung des Berichtes wird alles in Dateien in diesem Format geschrieben. 
            string exceptionReportId = GenFileReportName();
            // Stays Abort when no dialog is shown, in console mode or with DisplayDialog off, so
            // KillAppOnException then ends the process without asking.
            DialogResult drWhatToDo = DialogResult.Abort; //* Welche Benutzerauswahl zurückgegeben wird bzw . wurde */
            /* Wenn Fehlermeldungen leer waren den Systemexceptionhandler ausgeben lassen	*/
            if (strUrsache == "") strUrsache = objException.Message;
            if (strWirkung == "") strWirkung = "bitte starten Sie (app) neu, und versuchen Sie Ihre letzten Schritte zu wiederholen.";
            if (strUserAktion == "")
                if (this.KillAppOnException)
                {
                    strUserAktion = "wenn Sie 'OK' drücken, wird (app) beendet.";
                } else
                {
                    strUserAktion = "Die Aktion konnte nicht durchgeführt werden.";
                }
            // Besides the optional screenshot, this block builds strException, which the event log
            // and file writers below copy and the user text ends with.
            try
            {
                /* Bildschirm sichern in Datei bzw. Exception hinzufügen. */
                if (TorreviaExceptionManager.bLogToScreenshot)
                {
                    ExceptionToScreenshot(exceptionReportId);
                }
                LogFile log = new LogFile();
                /* Exceptiondaten aufnehmen */
                if (this.LogToEnviroment)
                {
                    TorreviaExceptionManager.strException = log.GenAll(LogAttribute.All);
                } else
                {
                    TorreviaExceptionManager.strException = log.GenAll(LogAttribute.Exception);
                }
            } catch (Exception ex1)
            {
                // If building the text fails, any text left in the static field by an earlier
                // report is kept and the notes are appended to it; only an empty field gets the
                // placeholder line first.
                if (string.IsNullOrEmpty(TorreviaExceptionManager.strException))
                {
                    TorreviaExceptionManager.strException = "es konnte noch kein Fehlerbericht erstellt werden.";
                }
                TorreviaExceptionManager.strException += Environment.NewLine;
                // Appending the inner exception uses its string form; a null inner exception adds
                // nothing, though the line breaks around it are still written.
                TorreviaExceptionManager.strException += objException.InnerException;
                TorreviaExceptionManager.strException += Environment.NewLine;
                TorreviaExceptionManager.strException += "Fehler im Fehlersystem '" + ex1.Message + "' beim erzeugen der Exception Meldung";
            }
            /* Spezielle Konsolenanwendung erkennung und Ausgabe */
            
            if (!TorreviaExceptionManager.bConsoleApp)
            {
                // The wait cursor covers the writers only in dialog mode and is reset afterwards,
                // since the catch below swallows any writer failure.
                Cursor.Current = Cursors.WaitCursor;
            }
            // Order matters for the user text: event log, file and bug report are written before
            // FormatExceptionForUser reads their success flags. Each writer also catches its own
            // failures.
            try
            {
                /* Fehlerinformationen im EventLog ablegen */
                if (this.LogToEventLog) ExceptionToEventLog();
                /* Vollständige Fehlermeldung in Datei ablegen */
                if (this.LogToFile) ExceptionToFile();
                /* Fehlerbericht für Development */
                if (this.LogToBugReport)
                {
                    ExceptionToBugReport(exceptionReportId, objException);
                }
            } catch
            {
                /* Da wir bereits im Exceptionhandler sind, dürfen wir keine Exception mehr auslösen. Allenfalls protokollieren; Die Anwendung ist vielleicht nicht fähig zu arbeiten */
            }
            if (!TorreviaExceptionManager.bConsoleApp)
            {
                Cursor.Current = Cursors.Default;
            }
            /* Schreibe Fehlermeldung für Benutzer auf Bildschirm/Konsole */
            if (TorreviaExceptionManager.bLogToUI)
            {
                if (TorreviaExceptionManager.bConsoleApp)
                {
                    // Blocks on ReadLine until Enter is pressed; drWhatToDo stays Abort.
                    ExceptionToConsole();
                } else
                {
                    // Anzeigen Dialog schreiben
                    TorreviaExceptionDialogManager dlgManager = new TorreviaExceptionDialogManager();
                    // The details box gets dialog-style text with the contact block and round
                    // bullets; the button pressed becomes the method's result.
                    drWhatToDo = dlgManager.ShowDialog(strUrsache, strWirkung, strUserAktion, FormatExceptionForUser(false), btnDefault, icoDefault);
                }
            }
            /* Soll die Anwendung bei einer Exception beendet werden ? */
            if (this.KillAppOnException)
                if ((drWhatToDo == DialogResult.Abort) | (drWhatToDo == DialogResult.Cancel) | (drWhatToDo == DialogResult.OK))
                {
                    KillApp();
                    Application.Exit();
                }

            return drWhatToDo;
        }

        private static void ExceptionToEventLog()
        {
            try
            {
                // The source name is the AppDomain's friendly name and the text starts on a new
                // line; any failure only clears the flag that FormatExceptionForUser reports.
                System.Diagnostics.EventLog.WriteEntry(AppDomain.CurrentDomain.FriendlyName, Environment.NewLine + TorreviaExceptionManager.strException, System.Diagnostics.EventLogEntryType.Error);
                TorreviaExceptionManager.bLogToEventLogOK = true;
            } catch
            {
                TorreviaExceptionManager.bLogToEventLogOK = false;
            }
        }

        private static void ExceptionToConsole()
        {
            Console.WriteLine("Es ist ein unerwartetes Problem enstanden.");
            // Uses dash bullets and no contact block; the closing line announces the end of the
            // program even when KillAppOnException is off.
            Console.WriteLine(FormatExceptionForUser(true));
            Console.WriteLine("Das Programm wird nun beendet, Drücken Sie bitte die 'ENTER' Taste um fortzufahren...");
            Console.ReadLine();
        }

        private static void ExceptionToScreenshot(string strFName)
        {
            try
            {
                // The file name is GetApplicationPath, the machine name, a dot and the report id;
                // with an empty LogPath, an AppDomain named MyApp.exe and a machine named PC1,
                // that is the base directory plus MyApp.exe.PC1. followed by the id.
                RisexceptionScreen.TakeScreenshotPrivate(TorreviaExceptionManager.GetApplicationPath() + Environment.MachineName + "." + strFName);
                TorreviaExceptionManager.bLogToScreenshotOK = true;
            } catch
            {
                TorreviaExceptionManager.bLogToScreenshotOK = false;
            }
        }

        private static void ExceptionToBugReport(string strFileName, Exception objException)
        {
            try
            {
                // Same prefix as the screenshot plus the bug extension, .bug by default. Failures
                // are swallowed and no success flag is kept for this writer.
                TorreviaExceptionXML.ExceptionToXml((TorreviaExceptionManager.GetApplicationPath() + Environment.MachineName + "." + strFileName + strLogBugReportExt), objException);
            } catch
            {
            }
        }

        private static void ExceptionToFile()
        {
            try
            {
                // A log folder that can't be created throws here and clears the flag below.
                TorreviaExceptionManager.strLogFullPath = GetApplicationPath() + Environment.MachineName + "." + strLogFileName;
                // Appends to an existing file: a line of asterisks, a blank line, the report text
                // and a line break per report. strLogFullPath is set before opening, so the user
                // text shows the path even when the write fails; if GetApplicationPath throws, the
                // path from an earlier report, or null, remains.
                StreamWriter log = new StreamWriter(TorreviaExceptionManager.strLogFullPath, true);
                log.WriteLine("*****************************************************************************************************");
                log.WriteLine();
                log.Write(TorreviaExceptionManager.strException);
                log.WriteLine();
                log.Close();
                TorreviaExceptionManager.bLogToFileOK = true;
            } catch
            {
                TorreviaExceptionManager.bLogToFileOK = false;
            }
        }

        /// <summary>
        /// Return entry assembly which is the parent application
        /// </summary>
        public static Assembly ParentAssembly()
        {
            // Cached in a static field, so the first call fixes the answer for the life of the
            // process; when there is no entry assembly, the result depends on where that first
            // call comes from.
            if (TorreviaExceptionManager.objParentAssembly == null)
                if (Assembly.GetEntryAssembly() == null)
                {
                    // EntryAssembly is always null with ASP.NET
                    // Get calling assembly instead
                    TorreviaExceptionManager.objParentAssembly = Assembly.GetCallingAssembly();
                } else
                {
                    TorreviaExceptionManager.objParentAssembly = Assembly.GetEntryAssembly();
                }

            return TorreviaExceptionManager.objParentAssembly;
        }

        /// <summary>
        /// The parts are zero-padded, so each second has its own id. Two reports within the same
        /// second get the same id.
        /// </summary>
        private static string GenFileReportName()
        {
            // The year is written as is and every later part is padded to two digits, so month 3
            // gives 03 and hour 9 gives 09, with a dash between the date and the time.
            string strFileName = "{0}{1:00}{2:00}-{3:00}{4:00}{5:00}";
            string finame;
            finame = string.Format(strFileName, DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
            return finame;
        }

        private static string GetApplicationPath()
        {
            string currentPath;
            if (TorreviaExceptionManager.ParentAssembly().CodeBase.StartsWith("http://"))
            {
                /* Bei Exception im Browser */
                currentPath = "c:\\" + Regex.Replace(TorreviaExceptionManager.ParentAssembly().CodeBase, "[\\/\\\\\\:\\*\\?\\\"\\<\\>\\|]", "_") + ".";
            } else if (TorreviaExceptionManager.strLogPath == "")
            {
                /* Default Pfad im Application BaseDir */
                currentPath = AppDomain.CurrentDomain.BaseDirectory + AppDomain.CurrentDomain.FriendlyName + ".";
            } else
            {
                /* Pfad angegeben. Im Format C:\\Windows (keine Back-Slash am Ende) */
                if (!Directory.Exists(TorreviaExceptionManager.strLogPath))
                    Directory.CreateDirectory(TorreviaExceptionManager.strLogPath);
                // This branch only runs with a non-empty LogPath. The trailing separator (a
                // backslash on Windows) is written back to the stored path, so LogPath returns it
                // with the separator afterwards.
                if (TorreviaExceptionManager.strLogPath.Substring(TorreviaExceptionManager.strLogPath.Length - 1) != Path.DirectorySeparatorChar.ToString())
                    TorreviaExceptionManager.strLogPath += Path.DirectorySeparatorChar;
                // Every branch returns a prefix ending in a dot; with LogPath C:\Logs and an
                // AppDomain named MyApp.exe this gives C:\Logs\MyApp.exe., and ExceptionToFile
                // then appends the machine name and ErrorSys.log, as in
                // C:\Logs\MyApp.exe.PC1.ErrorSys.log.
                currentPath = TorreviaExceptionManager.strLogPath + AppDomain.CurrentDomain.FriendlyName + ".";
            }
            return currentPath;
        }

        private static void KillApp()
        {
            // Ends the process at once, without running finally blocks or shutdown events.
            System.Diagnostics.Process.GetCurrentProcess().Kill();
        }

        private static string FormatExceptionForUser(bool bConsoleApp)
        {
            StringBuilder formatted = new StringBuilder();
            // The text reflects the static flags as the writers of this report left them:
            // screenshot, event log and file are listed with success or failure when enabled, the
            // bug report only as saved, disabled outputs are left out, and the full report text
            // comes last.
            string bullet;
            /* Bullets für Liste zusammenstellen */
            if (bConsoleApp)
            {
                bullet = "-";
            } else
            {
                bullet = "•";
            }
            /* Einleitung schreiben wenn keine Konsolenanwendung */
            if (!bConsoleApp)
            {
                // The support contact block appears only in the dialog text, never on the console.
                formatted.Append("Wenn Sie weiter Unterstützung benötigen, wenden Sie sich bitte an :" + Environment.NewLine);
                formatted.Append("Beispiel GmbH, 12345 Musterstadt, Musterstraße 1" + Environment.NewLine);
                formatted.Append("Tel.: 0000-00000-0" + Environment.NewLine);
            }
            formatted.Append(Environment.NewLine);
            formatted.Append("Die folgenden Informationen über das Problem wurden gesammelt");
            formatted.Append(Environment.NewLine);
            formatted.Append(Environment.NewLine);
            /* Screenshots gesichert ? */
            if (TorreviaExceptionManager.bLogToScreenshot)
            {
                formatted.Append(" ");
                formatted.Append(bullet);
                formatted.Append(" ");
                if (TorreviaExceptionManager.bLogToScreenshotOK)
                {
                    formatted.Append("Bildschirminhalt :");
                    formatted.Append(Environment.NewLine);
                    formatted.Append(" - ");
                    // Shows the path RisexceptionScreen reports, on its own line after a dash.
                    formatted.Append(RisexceptionScreen.ScreenshotFullPath);
                } else
                {
                    formatted.Append("es wurde kein Bildschirminhalt gesichert.");
                }
                formatted.Append(Environment.NewLine);
            }
            /* Bugreport vorhanden */
            if (TorreviaExceptionManager.bLogToBugReport)
            {
                formatted.Append(" ");
                formatted.Append(bullet);
                formatted.Append(" ");
                formatted.Append("Ein Fehlerbericht(BugReport) wurde gespeichert.");
                formatted.Append(Environment.NewLine);
            }
            /* In Windows Ereignisse gesichert ? */
            if (TorreviaExceptionManager.bLogToEventLog)
            {
                formatted.Append(" ");
                formatted.Append(bullet);
                formatted.Append(" ");
                if (TorreviaExceptionManager.bLogToEventLogOK)
                {
                    formatted.Append("ein Ereigniss wurde an das System weiter geleitet");
                } else
                {
                    formatted.Append("es wurde kein Ereigniss erzeugt!");
                }
                formatted.Append(Environment.NewLine);
            }
            /* In Logdatei gesichert */
            if (TorreviaExceptionManager.bLogToFile)
            {
                formatted.Append(" ");
                formatted.Append(bullet);
                formatted.Append(" ");
                if (TorreviaExceptionManager.bLogToFileOK)
                {
                    formatted.Append("LOG-Datei:");
                } else
                {
                    formatted.Append("es wurde keine Log-Datei erstellt");
                }
                formatted.Append(Environment.NewLine);
                formatted.Append(" - ");
                // The path follows in both cases, so a failed write still names the file that was
                // attempted.
                formatted.Append(TorreviaExceptionManager.strLogFullPath);
                formatted.Append(Environment.NewLine);
            }
            formatted.Append(Environment.NewLine);
            formatted.Append(Environment.NewLine);
            /* Füge die detailierten Informationen auf der der Exception an */
            formatted.Append(TorreviaExceptionManager.strException);
            return formatted.ToString();
        }
        #endregion

        #region Declarations

        /// <summary>
        /// Set on the first ParentAssembly call and never cleared.
        /// </summary>
        private static Assembly objParentAssembly = null;

        private static bool bIgnoreDebugErrors = false;
        private static bool bConsoleApp = false; // Ausgaben für spezielle Console Anwendung
        /// <summary>
        /// Outputs default to on for event log, file, dialog, screenshot and bug report, and off
        /// for console mode, debug skipping and environment data; KillAppOnException starts as
        /// false.
        /// </summary>
        private static bool bLogToEventLog = true;
        private static bool bLogToFile = true;
        private static bool bLogToUI = true;
        /// <summary>
        /// Success flags are written by the matching writers and read only by
        /// FormatExceptionForUser; they keep their value from a previous report until that writer
        /// runs again.
        /// </summary>
        private static bool bLogToEventLogOK = false;
        private static bool bLogToScreenshot = true;
        private static bool bLogToScreenshotOK = false;
        private static bool bLogToFileOK = false;
        private static bool bLogToBugReport = true;
        private static bool bLogToEnviroment = false;
        private static bool bKillAppOnException;
        /// <summary>
        /// Empty means the application's base directory; once a folder is used, GetApplicationPath
        /// adds a trailing separator to it.
        /// </summary>
        private static string strLogPath = "";
        private static string strLogFileName = "ErrorSys.log";
        private static string strLogBugReportExt = ".bug";
        /// <summary>
        /// Full log file path of the latest file write, null until ExceptionToFile first runs.
        /// </summary>
        private static string strLogFullPath;
        /// <summary>
        /// Report text of the latest exception, shared by the event log, file and console or dialog
        /// outputs.
        /// </summary>
        private static string strException;
        private static Exception exException = null;
        private static TorreviaExceptionDialogManager edmDialogMgr;
        #endregion
    }
}
