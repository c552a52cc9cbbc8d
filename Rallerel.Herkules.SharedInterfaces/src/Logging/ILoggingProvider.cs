/*
 * Logs a message at a LogLevel, optionally with a data object or as a ready-built LogEventArgs,
 * and declares OnLogMessage with LogEventArgs. LogLevel numbers Debug 0, Warning 1, Error 2.
 */
using System;

namespace Rallerel.Herkules.SharedInterfaces.Logging
{
    public enum LogLevel
    {
        Debug = 0,
        Warning = 1,
        Error = 2
    }

    public interface ILoggingProvider
    {
        void LogMessage(LogLevel level, string message);
        void LogMessage(LogLevel level, string message, object data);
        void LogMessage(LogEventArgs ea);
        
        event EventHandler<LogEventArgs> OnLogMessage;
    }
}
