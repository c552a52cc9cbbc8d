using System;
using System.Net.Sockets;

namespace Rallerel.Herkules.SharedInterfaces.Network
{
    /// <summary>
    /// Event argument class for new accepted connections
    /// </summary>
    public class ConnectionAcceptedEventArgs : EventArgs
    {
        /// <summary>
        /// The client is only held here; closing or disposing it is up to the event handler that
        /// takes it.
        /// </summary>
        private TcpClient _connection;
        /// <summary>
        /// Initializes a new instance of the ConnectionAcceptedEventArgs class
        /// </summary>
        /// <param name="connection">TcpClient associated with connection</param>
        public ConnectionAcceptedEventArgs(TcpClient connection)
        {
            // A null connection is not rejected, so handlers should not assume Connection is set.
            _connection = connection;
        }
        /// <summary>
        /// Gets the TcpClient associated with the connection
        /// </summary>
        public TcpClient Connection { get { return _connection; } }
    }
}
