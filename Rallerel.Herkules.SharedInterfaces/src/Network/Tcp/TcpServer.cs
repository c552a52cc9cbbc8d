/*
 * Accepts TCP clients on one port from any IPv4 interface. StartListener opens a listener and a
 * polling thread. Each accepted socket is wrapped in a TcpConnection, announced through
 * OnConnectionAccepted, then subscribed for OnDisconnected and added to Connections. The
 * disconnect handler removes entries by ConnectionId. StopListener ends the loop, stops the
 * listener and disconnects every tracked connection, and calling StartListener while a listener
 * exists does nothing.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Net;
using System.Threading;

namespace Rallerel.Herkules.SharedInterfaces.Network.Tcp
{
    public class TcpServer
    {
        public TcpServer(int port)
        {
            ServerPort = port;
        }

        private int _ServerPort;

        public int ServerPort
        {
            get { return _ServerPort; }
            set { _ServerPort = value; }
        }

        private List<ITcpConnection> _Connections = new List<ITcpConnection>();

        public List<ITcpConnection> Connections
        {
            get { return _Connections; }
            set { _Connections = value; }
        }

        private TcpListener _Listener;

        public TcpListener Listener
        {
            get { return _Listener; }
            private set { _Listener = value; }
        }

        private bool _IsRunning;

        public bool IsRunning
        {
            get { return _IsRunning; }
            set { _IsRunning = value; }
        }

        private Thread LstnrThread;

        public void StartListener()
        {
            if (Listener == null)
            {
                IPEndPoint listenerEndpoint = new IPEndPoint(IPAddress.Any, ServerPort); //<- From any address to registered port
                Listener = new TcpListener(listenerEndpoint);
                Listener.Start();
                IsRunning = true;
                // A new Thread is a foreground thread, so it keeps the process alive until
                // StopListener clears IsRunning.
                LstnrThread = new Thread(ListenerThread);
                LstnrThread.Start();
            }
        }

        public void StopListener()
        {
            if (Listener != null)
            {
                // Cleared first so the loop exits. Listener is nulled so the loop skips Pending
                // and a later StartListener can start again.
                IsRunning = false;
                Listener.Stop();
                Listener = null;
            }
            // Disconnect raises OnDisconnected, which removes the connection from Connections, so a
            // copy is enumerated.
            foreach (var connection in Connections.ToArray())
            {
                connection.Disconnect();
            }
        }

        private void ListenerThread()
        {
            while (IsRunning)
            {
                // Pending is polled so AcceptSocket does not block and the loop can notice
                // IsRunning changing. With the 10 ms sleep, each pass accepts at most one client,
                // roughly 100 per second.
                if (Listener != null && Listener.Pending())
                {
                    Socket s = Listener.AcceptSocket ();
                    ITcpConnection newConnection = new TcpConnection (s);
                    // Subscribers see the connection before it is tracked, so it is not yet in
                    // Connections.
                    RaiseOnConnectionAccepted(newConnection);
                    newConnection.EventsRegistered = true;
                    newConnection.OnDisconnected  += new EventHandler (connection_OnDisconnected);
                    Connections.Add(newConnection);
                }
                Thread.Sleep(10);
            }
        }

        private void connection_OnDisconnected(object sender, EventArgs e)
        {
            ITcpConnection c = (ITcpConnection)sender;
            c.OnDisconnected  -= new EventHandler (connection_OnDisconnected);
            // Walks backwards so RemoveAt does not shift unvisited entries; every entry with the
            // matching id is removed.
            for (int i= Connections.Count -1 ; i >=0 ; i--)
            {
                if (Connections[i].ConnectionId == c.ConnectionId)
                {
                    Connections .RemoveAt(i);
                }
            }
        }

        public event EventHandler<TcpConnectionEventArgs> OnConnectionAccepted;
        private void RaiseOnConnectionAccepted(ITcpConnection connection)
        {
            if (OnConnectionAccepted != null)
                OnConnectionAccepted (this, new TcpConnectionEventArgs(connection));
        }
    }
}
