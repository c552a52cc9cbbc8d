using System;

namespace Rallerel.Herkules.SharedInterfaces.Network.Tcp
{
    /// <summary>
    /// A message sent over a TcpConnection. The receiver answers with an acknowledgement that
    /// carries the same MessageId when AutoSendAcknowledgement is on.
    /// </summary>
    public class TcpMessage
    {
        private Guid _messageId;
        private byte[] _data;
        private bool _isAcknowledgement;

        /// <summary>A new message with a new id.</summary>
        public TcpMessage(byte[] data)
            : this(Guid.NewGuid(), data, false)
        {
        }

        public TcpMessage(Guid messageId, byte[] data, bool isAcknowledgement)
        {
            _messageId = messageId;
            _data = data ?? new byte[0];
            _isAcknowledgement = isAcknowledgement;
        }

        public Guid MessageId { get { return _messageId; } }
        public byte[] Data { get { return _data; } }
        /// <summary>True for the receiver's acknowledgement of message MessageId.</summary>
        public bool IsAcknowledgement { get { return _isAcknowledgement; } }
    }

    /// <summary>
    /// Carries a received message.
    /// </summary>
    public class TcpMessageEventArgs : EventArgs
    {
        private TcpMessage _message;

        public TcpMessageEventArgs(TcpMessage message)
        {
            _message = message;
        }

        public TcpMessage Message { get { return _message; } }
    }

    /// <summary>
    /// Names a connection that was accepted.
    /// </summary>
    public class TcpConnectionEventArgs : EventArgs
    {
        private ITcpConnection _connection;

        public TcpConnectionEventArgs(ITcpConnection connection)
        {
            _connection = connection;
        }

        public ITcpConnection Connection { get { return _connection; } }
    }
}
