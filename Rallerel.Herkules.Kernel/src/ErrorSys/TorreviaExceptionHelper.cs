/*
 * Builds report text for the error system: each method creates a new LogFile and returns what its
 * GenAll yields for one LogAttribute. The system-information methods use Info and the exception
 * method uses Exception, and the parameterless SysInfoToString passes false to its overload.
 */
using System;
using System.Text;

namespace Rallerel.ErrorSys
{
    public class TorreviaExceptionHelper
    {
        internal static string SysInfoToString()
        {
            return SysInfoToString(false);
        }

        internal static string SysInfoToString(bool blnIncludeStackTrace)
        {
            StringBuilder objSb = new StringBuilder();
            LogFile log = new LogFile();
            objSb.Append(log.GenAll(LogAttribute.Info));
            return objSb.ToString();
        }

        /// <summary>
        /// generiert die Exceptionstacktrace
        /// </summary>
        internal static string ExceptionToString(Exception objException, bool bLogToEnviroment)
        {
            StringBuilder objSb = new StringBuilder();
            LogFile log = new LogFile();
            objSb.Append(log.GenAll(LogAttribute.Exception));
            return objSb.ToString();
        }
    }
}
