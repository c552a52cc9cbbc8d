/*
 * Carries a log entry through the standard event pattern: a LogLevel, a message text and an
 * optional data object of any type, all set by the constructors and still writable afterwards.
 */
using System;

namespace Rallerel.Herkules.SharedInterfaces.Logging
{
    public class LogEventArgs : EventArgs
    {
        #region privates...
        private LogLevel _LoggLevel;

        private string _Message;

        private object _Data;
        #endregion

        #region publics...
        /// <summary>
        /// Leaves Data null, for callers that have only a level and a message.
        /// </summary>
        public LogEventArgs(LogLevel level, string message) 
        {
            LoggLevel = level;
            Message = message;
        }

        /// <summary>
        /// Passing null for data gives the same result as the two-argument constructor.
        /// </summary>
        public LogEventArgs(LogLevel level, string message, object data)
        {
            LoggLevel = level;
            Message = message;
            Data = data;
        }
        #endregion

        #region properties...

        public LogLevel LoggLevel
        {
            get { return _LoggLevel; }
            set { _LoggLevel = value; }
        }

        public string Message
        {
            get { return _Message; }
            set { _Message = value; }
        }

        public object Data
        {
            get { return _Data; }
            set { _Data = value; }
        }
        #endregion
    }
}
