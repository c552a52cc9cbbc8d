/*
 * Sends and receives framed data over one socket. A background thread reads each frame and
 * dispatches it to the data or message events. A timer checks for receive timeouts and sends
 * keep-alive frames. Sends are serialised under one lock that also guards the disconnected flag.
 * Disconnect can be reached from a caller, the timer, the receive thread or a failed send, and
 * only the first call takes effect.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace Rallerel.Herkules.SharedInterfaces.Network.Tcp
{
    /// <summary>
    /// A connection over a connected socket. Each send is one frame: a kind byte, the length
    /// (4 bytes, little endian) and the data. Receiving starts when EventsRegistered is set, so
    /// no data arrives before the handlers are attached.
    /// </summary>
    public class TcpConnection : ITcpConnection
    {
        /// <summary>
        /// The first byte of a frame; keep-alive frames carry no payload and Dispatch raises no
        /// event for them.
        /// </summary>
        private const byte KindData = 0;
        private const byte KindMessage = 1;
        private const byte KindAcknowledgement = 2;
        private const byte KindKeepAlive = 3;

        private Socket _socket;
        private Guid _connectionId = Guid.NewGuid();
        private Thread _receiveThread;
        private Timer _timer;
        /// <summary>
        /// Keeps two senders' frames from interleaving on the stream, and makes the disconnected
        /// check and set atomic.
        /// </summary>
        private object _sendLock = new object();
        private bool _disconnected;
        private bool _eventsRegistered;
        private bool _handleAsync;
        private bool _autoDisconnectOnTimeOut;
        /// <summary>
        /// With the default of 30 seconds, keep-alive frames go out after more than 15 seconds
        /// without a send.
        /// </summary>
        private TimeSpan _timeOut = TimeSpan.FromSeconds(30);
        private bool _keepConnectionAlive;
        private DateTime _lastMessageSendTime = DateTime.Now;
        private DateTime _lastMessageReceiveTime = DateTime.Now;
        private bool _autoSendAcknowledgement;
        private object _tag;

        public TcpConnection(Socket socket)
        {
            _socket = socket;
            // Ticks every 500 ms from construction on, even before receiving starts.
            _timer = new Timer(TimerTick, null, 500, 500);
        }

        public event EventHandler<TcpMessageEventArgs> OnMessageRecieved;
        public event EventHandler<DataEventArgs> OnDataRecieved;
        public event EventHandler OnDisconnected;

        /// <summary>Raises the receive events on pool threads instead of the receiving thread.</summary>
        public bool HandleAsync { get { return _handleAsync; } set { _handleAsync = value; } }

        /// <summary>Setting it to true starts receiving.</summary>
        public bool EventsRegistered
        {
            get { return _eventsRegistered; }
            set
            {
                _eventsRegistered = value;
                // Only the first true starts the thread; setting false later does not stop it, and
                // no thread starts after a disconnect.
                if (value && _receiveThread == null && !_disconnected)
                {
                    _receiveThread = new Thread(ReceiveThread);
                    _receiveThread.IsBackground = true;
                    _receiveThread.Start();
                }
            }
        }

        public bool IsConnected { get { return !_disconnected && _socket.Connected; } }

        /// <summary>Disconnects when nothing was received within TimeOut.</summary>
        public bool AutoDisconnectOnTimeOut { get { return _autoDisconnectOnTimeOut; } set { _autoDisconnectOnTimeOut = value; } }
        public TimeSpan TimeOut { get { return _timeOut; } set { _timeOut = value; } }
        /// <summary>Sends a keep-alive frame when nothing was sent for half the TimeOut.</summary>
        public bool KeepConnectionAlive { get { return _keepConnectionAlive; } set { _keepConnectionAlive = value; } }
        public DateTime LastMessageSendTime { get { return _lastMessageSendTime; } set { _lastMessageSendTime = value; } }
        /// <summary>Answers each received TcpMessage with an acknowledgement.</summary>
        public bool AutoSendAcknowledgement { get { return _autoSendAcknowledgement; } set { _autoSendAcknowledgement = value; } }
        public Guid ConnectionId { get { return _connectionId; } }
        public object Tag { get { return _tag; } set { _tag = value; } }

        /// <summary>Sends raw data, raised as OnDataRecieved on the other side.</summary>
        public bool SendMessage(byte[] buffer)
        {
            return SendFrame(KindData, buffer);
        }

        /// <summary>Sends a message, raised as OnMessageRecieved on the other side.</summary>
        public bool SendMessage(TcpMessage message)
        {
            // Payload is the 16-byte Guid followed by the data; 10 data bytes give a 26-byte
            // payload and a 31-byte frame.
            byte[] payload = new byte[16 + message.Data.Length];
            message.MessageId.ToByteArray().CopyTo(payload, 0);
            message.Data.CopyTo(payload, 16);
            return SendFrame(message.IsAcknowledgement ? KindAcknowledgement : KindMessage, payload);
        }

        public void Disconnect()
        {
            Disconnect(false);
        }

        /// <summary>Closes the socket; abortThreads also aborts the receiving thread.</summary>
        public void Disconnect(bool abortThreads)
        {
            // Only the first caller gets past here; later and concurrent calls return without
            // closing again or raising OnDisconnected a second time.
            lock (_sendLock)
            {
                if (_disconnected)
                    return;
                _disconnected = true;
            }
            _timer.Dispose();
            try
            {
                // Shutdown may throw when the peer is already gone; this is ignored so Close still
                // runs.
                _socket.Shutdown(SocketShutdown.Both);
            }
            catch (SocketException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            _socket.Close();
            // The receive thread itself ends up here when its loop stops, so it must not abort
            // itself.
            if (abortThreads && _receiveThread != null && _receiveThread != Thread.CurrentThread)
                _receiveThread.Abort();
            if (OnDisconnected != null)
                OnDisconnected(this, EventArgs.Empty);
        }

        private bool SendFrame(byte kind, byte[] payload)
        {
            byte[] frame = new byte[5 + payload.Length];
            frame[0] = kind;
            // BitConverter writes in the machine's byte order, which ReceiveThread reads back the
            // same way.
            BitConverter.GetBytes(payload.Length).CopyTo(frame, 1);
            payload.CopyTo(frame, 5);
            try
            {
                lock (_sendLock)
                {
                    if (_disconnected)
                        return false;
                    int sent = 0;
                    // Send may take fewer bytes than offered, so it is repeated until the whole
                    // frame is out.
                    while (sent < frame.Length)
                        sent += _socket.Send(frame, sent, frame.Length - sent, SocketFlags.None);
                    LastMessageSendTime = DateTime.Now;
                }
                return true;
            }
            catch (Exception ex) when (ex is SocketException || ex is ObjectDisposedException)
            {
                // A failed send closes the connection; the caller only sees false.
                Disconnect();
                return false;
            }
        }

        private void ReceiveThread()
        {
            try
            {
                while (!_disconnected)
                {
                    byte[] header = ReadExactly(5);
                    // A zero length, as in a keep-alive frame, yields an empty payload without
                    // reading.
                    byte[] payload = ReadExactly(BitConverter.ToInt32(header, 1));
                    // Every frame, keep-alives included, counts as traffic for the timeout check
                    // in TimerTick.
                    _lastMessageReceiveTime = DateTime.Now;
                    Dispatch(header[0], payload);
                }
            }
            catch (Exception ex) when (ex is SocketException || ex is ObjectDisposedException || ex is EndOfStreamException)
            {
            }
            // Reached both on a socket error and after another thread disconnected; the second
            // case returns at once inside Disconnect.
            Disconnect();
        }

        private void Dispatch(byte kind, byte[] payload)
        {
            if (kind == KindData)
            {
                Raise(delegate { if (OnDataRecieved != null) OnDataRecieved(this, new DataEventArgs(payload)); });
            }
            else if (kind == KindMessage || kind == KindAcknowledgement)
            {
                byte[] id = new byte[16];
                Array.Copy(payload, id, 16);
                byte[] data = new byte[payload.Length - 16];
                Array.Copy(payload, 16, data, 0, data.Length);
                TcpMessage message = new TcpMessage(new Guid(id), data, kind == KindAcknowledgement);
                // Only real messages are acknowledged, never acknowledgements, so two connections
                // with this on do not answer each other endlessly.
                if (kind == KindMessage && AutoSendAcknowledgement)
                    SendMessage(new TcpMessage(message.MessageId, null, true));
                Raise(delegate { if (OnMessageRecieved != null) OnMessageRecieved(this, new TcpMessageEventArgs(message)); });
            }
        }

        private void Raise(WaitCallback raise)
        {
            // With HandleAsync on, handlers run on pool threads and may run concurrently or out of
            // order.
            if (HandleAsync)
                ThreadPool.QueueUserWorkItem(raise);
            else
                raise(null);
        }

        private byte[] ReadExactly(int count)
        {
            byte[] buffer = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = _socket.Receive(buffer, read, count - read, SocketFlags.None);
                // Receive returning 0 means the peer closed the stream; the exception ends the
                // receive loop.
                if (n == 0)
                    throw new EndOfStreamException();
                read += n;
            }
            return buffer;
        }

        private void TimerTick(object state)
        {
            if (_disconnected)
                return;
            // The timeout only applies once receiving has started, and in one tick it takes
            // precedence over sending a keep-alive.
            if (AutoDisconnectOnTimeOut && _receiveThread != null && DateTime.Now - _lastMessageReceiveTime > TimeOut)
                Disconnect();
            else if (KeepConnectionAlive && DateTime.Now - LastMessageSendTime > TimeSpan.FromTicks(TimeOut.Ticks / 2))
                SendFrame(KindKeepAlive, new byte[0]);
        }
    }
}
