/*
 * Runs the TCP and UDP classes of the shared network layer over loopback. Each test takes a port
 * from FreePort, starts a listener, sends from a client or sender, then polls with WaitFor until a
 * handler has stored the message, because the events fire on other threads. The TCP test also
 * checks acknowledgements, connection tracking and that stopping the server disconnects the
 * client. The UDP test checks that header and body entries survive the transfer.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Rallerel.Herkules.SharedInterfaces.Network;
using Rallerel.Herkules.SharedInterfaces.Network.Tcp;
using Xunit;

namespace Rallerel.Tests.SharedInterfaces
{
    public class NetworkTests
    {
        /// <summary>
        /// Binding to port 0 lets the operating system pick an unused port; the socket is closed on
        /// return, which releases the port for the test to bind.
        /// </summary>
        private static int FreePort(SocketType type, ProtocolType protocol)
        {
            using (Socket s = new Socket(AddressFamily.InterNetwork, type, protocol))
            {
                s.Bind(new IPEndPoint(IPAddress.Loopback, 0));
                return ((IPEndPoint)s.LocalEndPoint).Port;
            }
        }

        /// <summary>
        /// Polls up to 500 times at 10 ms, about five seconds, then returns the condition's final
        /// value, so a success that arrives at the very end still counts.
        /// </summary>
        private static bool WaitFor(Func<bool> condition)
        {
            for (int i = 0; i < 500 && !condition(); i++)
                Thread.Sleep(10);
            return condition();
        }

        [Fact]
        public void TcpServer_AcceptsLoopbackConnectionAndReceivesMessage()
        {
            TcpServer server = new TcpServer(FreePort(SocketType.Stream, ProtocolType.Tcp));
            TcpMessage received = null;
            // Each accepted connection is created by the server, so its acknowledgement setting
            // and message handler are attached here, before StartListener starts accepting.
            server.OnConnectionAccepted += (s, e) =>
            {
                e.Connection.AutoSendAcknowledgement = true;
                e.Connection.OnMessageRecieved += (c, m) => received = m.Message;
            };
            server.StartListener();
            try
            {
                Rallerel.Herkules.SharedInterfaces.Network.Tcp.TcpClient client =
                    new Rallerel.Herkules.SharedInterfaces.Network.Tcp.TcpClient("127.0.0.1", server.ServerPort);
                TcpMessage ack = null;
                client.OnMessageRecieved += (c, m) => ack = m.Message;
                client.EventsRegistered = true;

                TcpMessage message = new TcpMessage(Encoding.UTF8.GetBytes("Bestellung 4711"));
                Assert.True(client.SendMessage(message));

                Assert.True(WaitFor(() => received != null));
                Assert.Equal("Bestellung 4711", Encoding.UTF8.GetString(received.Data));
                // The server-side message keeps the MessageId set by the client, and the
                // acknowledgement below carries that same id.
                Assert.Equal(message.MessageId, received.MessageId);
                Assert.True(WaitFor(() => ack != null));
                Assert.True(ack.IsAcknowledgement);
                Assert.Equal(message.MessageId, ack.MessageId);
                Assert.Single(server.Connections);

                // Stopping the server empties its connection list at once, and the client then
                // sees the link drop, so a further send returns false.
                server.StopListener();
                Assert.Empty(server.Connections);
                Assert.True(WaitFor(() => !client.IsConnected));
                Assert.False(client.SendMessage(new byte[] { 1 }));
            }
            finally
            {
                // Stopping again in finally releases the port when an earlier assert throws.
                server.StopListener();
            }
        }

        [Fact]
        public void UdpSenderAndListener_OnLoopback()
        {
            int port = FreePort(SocketType.Dgram, ProtocolType.Udp);
            UdpListener listener = new UdpListener();
            NetworkMessage received = null;
            listener.OnMessageRecieved += (s, e) => received = e.Message;
            listener.InitUnicastListening(IPAddress.Loopback, port);
            listener.StartListening();
            try
            {
                // The asserts below need received to be the formatted message, so this unformatted
                // text must not raise OnMessageRecieved.
                UdpSender.SendUnicastMessage(IPAddress.Loopback, IPAddress.Loopback, port, "kein Nachrichtentext");
                NetworkMessage message = new NetworkMessage();
                message.MessageType = "OPTIONUPDATED";
                NetworkMessageHelper helper = new NetworkMessageHelper(message);
                Guid id = Guid.NewGuid();
                helper.AppendHeaderEntry("InstanceId", id);
                // The value holds < and &, so the test checks that body entries are escaped in the
                // message text and restored when read.
                helper.AppendBodyEntry("Wert", "a<b & c");
                UdpSender.SendUnicastMessage(IPAddress.Loopback, IPAddress.Loopback, port, message.ToString());

                Assert.True(WaitFor(() => received != null));
                NetworkMessageHelper read = new NetworkMessageHelper(received);
                Assert.Equal("OPTIONUPDATED", received.MessageType);
                // Header entries are read back as strings, so the Guid is rebuilt from its text
                // form.
                Assert.Equal(id, new Guid(read.ReadHeaderEntry("InstanceId")));
                Assert.Equal("a<b & c", read.ReadBodyEntry("Wert"));
                // A body entry that was never written reads as null.
                Assert.Null(read.ReadBodyEntry("Fehlt"));
            }
            finally
            {
                // StopListening runs even when an assert fails, so the listener does not outlive
                // the test.
                listener.StopListening();
            }
        }
    }
}
