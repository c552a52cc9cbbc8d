using System.Threading;

namespace Rallerel.Herkules.SharedInterfaces.Network
{
    /// <summary>
    /// A worker thread of a TCP server. Its method checks Stop and returns when it is set;
    /// TcpConnection.StopServer aborts it when it does not end in time.
    /// </summary>
    public class TcpServerThread
    {
        private Thread _thread;
        private volatile bool _stop;

        public TcpServerThread(ThreadStart method)
        {
            _thread = new Thread(method);
            _thread.IsBackground = true;
        }

        /// <summary>Asks the thread's method to return.</summary>
        public bool Stop { get { return _stop; } set { _stop = value; } }

        /// <summary>True while the thread runs.</summary>
        public bool Running { get { return _thread.IsAlive; } }

        public void Start()
        {
            _thread.Start();
        }

        public void Abort()
        {
            _thread.Abort();
        }
    }
}
