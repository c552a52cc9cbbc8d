/*
 * Pairs a filter string and an extension with the handler to run for a file-open event, and
 * defines the event arguments that carry the file name to that handler.
 */
using System;

namespace Rallerel.Herkules.SharedInterfaces.Documents {
    public class FileOpenFilterSettings{
        private string _extension;
        private string _filter;
        private EventHandler<FileOpenEventArgs> _eventHandler;

        /// <summary>
        /// No argument is checked, so null values are kept, and every property can be replaced
        /// after construction.
        /// </summary>
        public FileOpenFilterSettings(string filter, string extension, System.EventHandler<FileOpenEventArgs> eventHandler)
        {
            _filter = filter;
            _extension = extension;
            _eventHandler = eventHandler;
        }
        public string Extension { get { return _extension; } set { _extension = value; } }
        public string Filter { get { return _filter; } set { _filter = value; } }
        public EventHandler<FileOpenEventArgs> EventHandler { get { return _eventHandler; } set { _eventHandler = value; } }
    }


    public class FileOpenEventArgs : EventArgs {
            private string _fileName;
            public FileOpenEventArgs(string fileName)
            {
                   _fileName = fileName; 
            }
            /// <summary>
            /// The setter lets a handler that receives these arguments overwrite the name.
            /// </summary>
            public string FileName { get { return _fileName; } set { _fileName = value; } }
    }
}
