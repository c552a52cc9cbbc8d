/*
 * Dispatches incoming messages to handlers subscribed per message type string. It sends a
 * NetworkMessage by broadcast to a port, by multicast to a group address and port, or by unicast
 * to a remote address and port. The multicast and unicast calls also take a local IP address.
 */
using System;
using System.Net;

namespace Rallerel.Herkules.SharedInterfaces.Network
{
    /// <summary>
    /// A bit set: Modify is Insert | Update | Delete = 1 | 2 | 4 = 7, and All adds Select (8) for
    /// 15, so &amp; tests one kind inside a combined value.
    /// </summary>
    [Flags]
    public enum LockType
    {
        None      =0,
        Insert    =(1<<0),
        Update    =(1<<1),
        Delete    =(1<<2),
        Select    =(1<<3),
        Modify    =(Insert|Update|Delete),
        All       =(Modify|Select)
    }
    public enum ListenerType
    {
        Unicast=0,
        Multicast=1,
        Broadcast=2
    }
    public delegate void MessageRecievedEventHandler(object sender, MessageRecievedEventArgs ea);
    
    public interface INetworkCommunicationsManager
    {
        void SubscribeToMessageType(string messageType, MessageRecievedEventHandler methodObject);
        void UnsubscribeFromMessageType(string messageType, MessageRecievedEventHandler methodObject);

        void SendBroadcastMessage(int port, NetworkMessage message);
        void SendMulticastMessage(IPAddress mcastAddress, IPAddress localIPAddr, int mcastPort, NetworkMessage message);
        void SendUnicastMessage(IPAddress remoteAddress, IPAddress localIPAddr, int port, NetworkMessage message);
    }
}
