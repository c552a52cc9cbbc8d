using System.Net.Sockets;

namespace Rallerel.Herkules.SharedInterfaces.Network.Tcp
{
    /// <summary>
    /// The client side of a TcpServer: a TcpConnection to host and port. Subscribe to its
    /// events, then set EventsRegistered to start receiving.
    /// </summary>
    public class TcpClient : TcpConnection
    {
        public TcpClient(string hostname, int port)
            : base(Connect(hostname, port))
        {
        }

        private static Socket Connect(string hostname, int port)
        {
            System.Net.Sockets.TcpClient client = new System.Net.Sockets.TcpClient(hostname, port);
            return client.Client;
        }
    }
}
