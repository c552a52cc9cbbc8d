/*
 * Wraps a TcpListener in a designer component. StartServer binds and starts the listener, then a
 * separate thread accepts clients in an endless loop and hands each one to OnConnectionAccepted
 * subscribers, closing it when nobody is subscribed. Worker objects registered through
 * RegisterTcpServerThread go into a list shared by every instance. StopServer aborts the accept
 * thread, asks each registered worker to stop, raises OnServerStoped and finally stops the
 * listener. The Connect overloads are separate helpers that open outgoing connections and return
 * them to the caller.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Rallerel.Herkules.SharedInterfaces.Network
{
    [Obsolete("Verwendet bitte Rallerel.Herkules.SharedInterfaces.Network.Tcp.TcpClient")]
    public class TcpConnection : System.ComponentModel.Component
    {
        #region privates...
        private TcpListener _listener = null;
        private Thread _serverThread = null;
        /// <summary>
        /// Static, so StopServer on any instance walks the workers registered through all
        /// instances.
        /// </summary>
        private static ArrayList _threads = new ArrayList();
        #endregion

        #region publics...
        public TcpConnection()
            : base()
        {
            InitializeComponent();
        }

        public TcpConnection(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }

        public void StartServer(IPAddress localAddr, int port)
        {
            // Only records the port; changing Port later does not rebind the listener.
            Port = port;
            _listener = new TcpListener(localAddr, port);
            // Start runs before the thread exists, so AcceptTcpClient is never called on an
            // unstarted listener; a port already in use throws here.
            _listener.Start();
            this._serverThread = new Thread(new ThreadStart(ServerThreadMethod));
            this._serverThread.Start();
        }

        /// <summary>
        /// Startet den Server und hört vom localhost aud dem Port
        /// </summary>
        /// <param name="port"></param>
        [Obsolete("Bitte verwendet in Zukunft die Methode StartServer(IPAddress localAddr, int port)!", false)]
        public void StartServer(int port)
        {
            // Takes the first address the resolver returns for localhost.
            IPAddress _ipaddress = Dns.Resolve("localhost").AddressList[0];
            StartServer(_ipaddress, port);            
        }

        public void ServerThreadMethod()
        {
            // Runs until the thread is aborted; AcceptTcpClient blocks between connections.
            while (true)
            {
                TcpClient _newConnection = _listener.AcceptTcpClient();
                if (_newConnection != null)
                {
                    // A handler takes over the client; without any subscriber the connection is
                    // closed at once instead of staying open unhandled.
                    if (!RaiseOnConnectionAccepted(_newConnection))
                    {
                        _newConnection.Client.Close();
                        _newConnection.Close();
                    }
                }
            }
        }

        public void RegisterTcpServerThread(TcpServerThread thread)
        {
            _threads.Add(thread);
        }

        #region events...

        public event EventHandler OnServerStoped;

        public event EventHandler<ConnectionAcceptedEventArgs> OnConnectionAccepted;

        private bool RaiseOnConnectionAccepted(TcpClient connection)
        {
            // Returns true as soon as any handler is attached, whatever that handler does with the
            // connection.
            if(OnConnectionAccepted!=null)
            {
                OnConnectionAccepted(this, new ConnectionAcceptedEventArgs(connection));
                return true;
            }
            return false;
        }
        #endregion

        public void StopServer()
        {
            int _waiter = 0;
            if (_serverThread != null)
            {
                // Aborting first stops new connections from reaching handlers while the workers
                // shut down.
                _serverThread.Abort();
            }

            foreach (TcpServerThread _thread in _threads)
            {
                _waiter = 0;
                _thread.Stop = true;                
                // Polls once a second; after ten polls, about ten seconds, it calls Abort on the
                // worker on every further pass until Running turns false.
                while (_thread.Running)
                {
                    if (_waiter == 10)
                    {
                        _thread.Abort();
                    }
                    else
                    {
                        Thread.Sleep(1000);
                        _waiter++;
                    }
                }
            }            

            if (OnServerStoped != null)
            {
                OnServerStoped(this, new EventArgs());
            }

            if (_listener != null)
            {
                // Stopped last and cleared, so StartServer must run again before connections are
                // accepted.
                _listener.Stop();
                _listener = null;
            }
        }

        public TcpClient Connect(string hostname, int port)
        {
            // This constructor resolves the host name and connects immediately, throwing
            // SocketException if the connection fails.
            TcpClient _client = new TcpClient(hostname, port);
            
            return _client;
        }

        public TcpClient Connect(IPAddress address, int port) 
        {
            // Connect blocks until the remote end accepts or throws SocketException; the caller
            // owns and must close the returned client.
            IPEndPoint _remoteEndPoint = new IPEndPoint(address, port);
            TcpClient _client = new TcpClient();
            _client.Connect(_remoteEndPoint);

            return _client;
        }
        #endregion

        #region privates...
        private int _port;
        #endregion

        #region properties...
        public int Port
        {
            get { return _port; }
            set { _port = value; }
        }        
        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Die verwendeten Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #endregion
        #endregion
    }
}
