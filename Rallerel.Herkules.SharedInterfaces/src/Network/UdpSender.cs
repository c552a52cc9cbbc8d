/*
 * Sends one text message as a single UDP datagram over IPv4 by unicast, broadcast or multicast.
 * Each static method creates its own socket, encodes the text as ASCII (characters outside ASCII
 * become '?'), sends once and closes the socket. Nothing is received.
 */
using System.Text;
using System.Net;
using System.Net.Sockets;

namespace Rallerel.Herkules.SharedInterfaces.Network
{
    public class UdpSender
    {
        public UdpSender()
        {
        }

        public static void SendUnicastMessage(IPAddress destAddress, IPAddress localIPAddr, int port, string message)
        {
            Socket sSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);

            // Port 0 lets the system pick a free local port, while the address sets the datagram's
            // source address.
            IPEndPoint localEndPoint = new IPEndPoint(localIPAddr, 0);
            sSocket.Bind(localEndPoint);

            IPEndPoint sendEndPoint = new IPEndPoint(destAddress, port);
            sSocket.SendTo(Encoding.ASCII.GetBytes(message), sendEndPoint);

            sSocket.Close();
        }

        public static void SendBroadcastMessage(int port, string message)
        {
            Socket sSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);

            IPEndPoint sendEndPoint = new IPEndPoint(IPAddress.Broadcast, port);
            // Without this option, sending to the broadcast address fails with a SocketException.
            sSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, 1);
            sSocket.SendTo(Encoding.ASCII.GetBytes(message), sendEndPoint);

            sSocket.Close();
        }

        public static void SendMulticastMessage(IPAddress mcastAddress, IPAddress localIPAddr, int mcastPort, string message)
        {
            Socket sSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);

            IPEndPoint localEndPoint = new IPEndPoint(localIPAddr, 0);
            sSocket.Bind(localEndPoint);

            MulticastOption mcastOption = new MulticastOption(mcastAddress, localIPAddr);
            // Joins the group on the interface given by localIPAddr before sending.
            sSocket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.AddMembership, mcastOption);

            IPEndPoint sendEndPoint = new IPEndPoint(mcastAddress, mcastPort);
            sSocket.SendTo(Encoding.ASCII.GetBytes(message), sendEndPoint);
            sSocket.Close();
        }
    }
}
