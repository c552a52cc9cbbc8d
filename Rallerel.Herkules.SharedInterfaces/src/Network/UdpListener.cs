using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Rallerel.Herkules.SharedInterfaces.Network
{
    /// <summary>
    /// Receives the messages that UdpSender sends (unicast, broadcast or multicast) on a
    /// background thread and raises OnMessageRecieved for each one. Texts that are no
    /// NetworkMessage are dropped.
    /// </summary>
    public class UdpListener
    {
        private Socket _socket;
        private Thread _thread;
        private volatile bool _listening;

        /// <summary>Raised on the listener thread for every message received.</summary>
        public event MessageRecievedEventHandler OnMessageRecieved;

        public bool IsListening { get { return _listening; } }

        /// <summary>Listens on the port and joins the multicast group on the local interface.</summary>
        public void InitMulticastListening(IPAddress multicastGroupAddress, int port, IPAddress localAddress)
        {
            _socket = CreateSocket();
            _socket.Bind(new IPEndPoint(IPAddress.Any, port));
            _socket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.AddMembership, new MulticastOption(multicastGroupAddress, localAddress));
        }

        /// <summary>Listens for broadcasts on the local address and port.</summary>
        public void InitBroadcastListening(IPAddress localAddress, int port)
        {
            _socket = CreateSocket();
            _socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, 1);
            _socket.Bind(new IPEndPoint(localAddress, port));
        }

        /// <summary>Listens for messages to the local address and port.</summary>
        public void InitUnicastListening(IPAddress localAddress, int port)
        {
            _socket = CreateSocket();
            _socket.Bind(new IPEndPoint(localAddress, port));
        }

        /// <summary>Starts the receiving thread; one of the Init methods must have run before.</summary>
        public void StartListening()
        {
            if (_socket == null)
                throw new InvalidOperationException("Der UdpListener ist nicht initialisiert");
            if (_listening)
                return;
            _listening = true;
            _thread = new Thread(ListenerThread);
            _thread.IsBackground = true;
            _thread.Start();
        }

        /// <summary>Stops the thread and closes the socket.</summary>
        public void StopListening()
        {
            _listening = false;
            if (_socket != null)
            {
                _socket.Close();
                _socket = null;
            }
        }

        private static Socket CreateSocket()
        {
            Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            return socket;
        }

        private void ListenerThread()
        {
            Socket socket = _socket;
            byte[] buffer = new byte[65536];
            while (_listening)
            {
                EndPoint remote = new IPEndPoint(IPAddress.Any, 0);
                int length;
                try
                {
                    length = socket.ReceiveFrom(buffer, ref remote);
                }
                catch (SocketException)
                {
                    break;
                }
                catch (ObjectDisposedException)
                {
                    break;
                }
                NetworkMessage message;
                try
                {
                    message = NetworkMessage.Parse(Encoding.ASCII.GetString(buffer, 0, length));
                }
                catch (FormatException)
                {
                    continue;
                }
                MessageRecievedEventHandler handler = OnMessageRecieved;
                if (handler != null)
                    handler(this, new MessageRecievedEventArgs(message));
            }
        }
    }
}
