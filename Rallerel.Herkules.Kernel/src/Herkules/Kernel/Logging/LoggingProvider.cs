using System;
using Rallerel.Herkules.SharedInterfaces.Logging;

namespace Rallerel.Herkules.Kernel.Logging
{
    /// <summary>
    /// Logger section of Kernel
    /// </summary>
    public class LoggingProvider : ILoggingProvider
    { 
        /// <summary>
        /// Logger event
        /// </summary>
        public event EventHandler<LogEventArgs> OnLogMessage;

        /// <summary>
        /// Logmesage
        /// </summary>
        /// <param name="level">the level of Log item</param>
        /// <param name="message">the Log message</param>
        public void LogMessage(LogLevel level, string message)
        {
            // Builds the event arguments without associated data and passes them to the common
            // overload, so every path raises the event in one place.
            LogMessage(new LogEventArgs(level, message));
        }

        /// <summary>
        /// LogMessage
        /// </summary>
        /// <param name="level">the level of Log item</param>
        /// <param name="message">the Log message</param>
        /// <param name="data">and object for associated data</param>
        public void LogMessage(LogLevel level, string message, object data)
        {
            // Same as the two-argument overload, but the data object travels with the event
            // arguments for listeners to inspect.
            LogMessage(new LogEventArgs(level, message, data));
        }

        /// <summary>
        /// Raise a Log event
        /// </summary>
        /// <param name="ea">LogEventArgs</param>
        public void LogMessage(LogEventArgs ea)
        {
            // With no listeners attached the message is dropped silently; nothing is buffered for
            // listeners added later.
            if (this.OnLogMessage != null)
                this.OnLogMessage(this, ea);
        }
    }
}
