/*
 * Event data carrying one file name, which the constructor sets and which stays writable
 * afterwards.
 */
using System;

namespace Rallerel.Bestellclient.App.Shared.MruList
{
    public class MruFileEventArgs : System.EventArgs
    {
        private string _FileName;

        public MruFileEventArgs(string fileName)
        {
            FileName = fileName;
        }

        public string FileName
        {
            get { return _FileName; }
            set { _FileName = value; }
        }
    }
}
