/*
 * Event arguments for one log entry: a level and a message, with an optional extra object
 * attached. All three stay writable after construction.
 */
using System;

namespace Rallerel.Herkules.SharedInterfaces.Network.Tcp
{
    public class LoggingEventArgs: EventArgs
    {
        private LoggLevel _Level;
        private string _Message;
        private object _Data;
        
        /// <summary>
        /// Data is left null here, so handlers must allow for a missing payload.
        /// </summary>
        public LoggingEventArgs(LoggLevel level, string message)
        {
            Level = level;
            Message = message;
        }

        /// <summary>
        /// Data takes any object, so handlers must check its type before using it.
        /// </summary>
        public LoggingEventArgs(LoggLevel level, string message, object data)
        {
            Level = level;
            Message = message;
            Data = data;
        }

        public LoggLevel Level
        {
            get { return _Level; }
            set { _Level = value; }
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
    }
}
