/*
 * Runs UDP listeners and routes each received message to the handlers subscribed to its message
 * type. Listeners live in a static table under string keys built from the listener kind, port and
 * addresses. Every listener's message event goes to one static dispatcher, which looks up the
 * subscribers for the message type and calls each one. Subscriptions are a static table of
 * per-type handler sets guarded by a lock. Sending hands the message's string form to UdpSender,
 * and because all state is static, every instance shares the same listeners and subscribers.
 */
using System.Net;
using System.Collections;


namespace Rallerel.Herkules.Kernel.Network
{
    /// <summary>
    /// This class manages the UDP listeners and dispatches received messages
    /// to the subscribers of their message type.
    /// </summary>
    public class NetworkCommunicationsManager : Rallerel.Herkules.SharedInterfaces.Network.INetworkCommunicationsManager
    {

        private static Hashtable _udpListeners = new Hashtable();
        /// <summary>
        /// Maps a message type to an inner Hashtable whose keys and values are the same handler
        /// delegate. Delegates compare equal when they target the same method and object, so each
        /// handler is stored once per type. This table is read and changed only while locked on
        /// itself.
        /// </summary>
        private static Hashtable _subscriptions = new Hashtable();

        /// <summary>
        /// Static backing fields for the properties below, shared by all instances.
        /// </summary>
        static System.Net.IPAddress _mcastAddress;
        static System.Net.IPAddress _localIPAddr;
        static int _mcastPort;
        /// <summary>
        /// Constructor of the class
        /// </summary>
        public NetworkCommunicationsManager()
        {
            
        }


        /// <summary>
        /// Starts listening on a multicast group unless a listener for it already exists.
        /// </summary>
        /// <param name="multicastGroupAddress">The multicast group address</param>
        /// <param name="port">The listening port</param>
        /// <param name="localAdress">The local IP address</param>
        public void StartMulticastListener(IPAddress multicastGroupAddress, int port, IPAddress localAdress)
        {
            // A repeat call with the same group, port and local address finds the key and does
            // nothing. A null argument throws on ToString before anything is created.
            if (!_udpListeners.ContainsKey(multicastGroupAddress.ToString() + ":" + port.ToString() + ":" + localAdress.ToString()))
            {
                Rallerel.Herkules.SharedInterfaces.Network.UdpListener l = new Rallerel.Herkules.SharedInterfaces.Network.UdpListener();
                // The listener is initialised, started and wired to the shared dispatcher before
                // it is stored under its key.
                l.InitMulticastListening(multicastGroupAddress, port, localAdress);
                l.StartListening();
                l.OnMessageRecieved += new Rallerel.Herkules.SharedInterfaces.Network.MessageRecievedEventHandler(listener_OnMessageRecieved);
                _udpListeners.Add(multicastGroupAddress.ToString() + ":" + port.ToString() + ":" + localAdress.ToString(), l);
            }
        }



        public void StopMulticastListener(IPAddress multicastGroupAddress, int port, IPAddress localAdress)
        {
            // An unknown key is ignored. A found listener is stopped and then removed, so a later
            // start with the same arguments creates a new one.
            if (_udpListeners.ContainsKey(multicastGroupAddress.ToString() + ":" + port.ToString() + ":" + localAdress.ToString()))
            {
                Rallerel.Herkules.SharedInterfaces.Network.UdpListener l = (Rallerel.Herkules.SharedInterfaces.Network.UdpListener)_udpListeners[multicastGroupAddress.ToString() + ":" + port.ToString() + ":" + localAdress.ToString()];
                l.StopListening();
                _udpListeners.Remove(multicastGroupAddress.ToString() + ":" + port.ToString() + ":" + localAdress.ToString());
            }
        }

        public void StartBroadcastListener(int port, IPAddress localAdress)
        {
            // Follows the multicast pattern, with the "Broadcast" prefix in place of the group
            // address.
            if (!_udpListeners.ContainsKey("Broadcast" + ":" + port.ToString() + ":" + localAdress.ToString()))
            {
                Rallerel.Herkules.SharedInterfaces.Network.UdpListener l = new Rallerel.Herkules.SharedInterfaces.Network.UdpListener();
                l.InitBroadcastListening(localAdress, port);
                l.StartListening();
                l.OnMessageRecieved += new Rallerel.Herkules.SharedInterfaces.Network.MessageRecievedEventHandler(listener_OnMessageRecieved);
                _udpListeners.Add( "Broadcast" + ":" + port.ToString() + ":" + localAdress.ToString(), l);
            }
        }

        public void StopBroadcasListener(int port, IPAddress localAdress)
        {
            // Stops and forgets the broadcast listener for this port and address; a missing one is
            // ignored.
            if (_udpListeners.ContainsKey("Broadcast" + ":" + port.ToString() + ":" + localAdress.ToString()))
            {
                Rallerel.Herkules.SharedInterfaces.Network.UdpListener l = (Rallerel.Herkules.SharedInterfaces.Network.UdpListener)_udpListeners["Broadcast" + ":" + port.ToString() + ":" + localAdress.ToString()];
                l.StopListening();
                _udpListeners.Remove("Broadcast" + ":" + port.ToString() + ":" + localAdress.ToString());
            }
        }

        public void StartUnicastListener(int port, IPAddress localAdress)
        {
            // Follows the same pattern, with the "Unicast" prefix.
            if (!_udpListeners.ContainsKey( "Unicast" + ":" + port.ToString() + ":" + localAdress.ToString()))
            {
                Rallerel.Herkules.SharedInterfaces.Network.UdpListener l = new Rallerel.Herkules.SharedInterfaces.Network.UdpListener();
                l.InitUnicastListening( localAdress, port);
                l.StartListening();
                l.OnMessageRecieved += new Rallerel.Herkules.SharedInterfaces.Network.MessageRecievedEventHandler(listener_OnMessageRecieved);
                _udpListeners.Add( "Unicast" + ":" + port.ToString() + ":" + localAdress.ToString(), l);
            }
        }

        public void StopUnicasListener(int port, IPAddress localAdress)
        {
            // Stops and forgets the unicast listener for this port and address; a missing one is
            // ignored.
            if (_udpListeners.ContainsKey( "Unicast" + ":" + port.ToString() + ":" + localAdress.ToString()))
            {
                Rallerel.Herkules.SharedInterfaces.Network.UdpListener l = (Rallerel.Herkules.SharedInterfaces.Network.UdpListener)_udpListeners["Unicast" + ":" + port.ToString() + ":" + localAdress.ToString()];
                l.StopListening();
                _udpListeners.Remove( "Unicast" + ":" + port.ToString() + ":" + localAdress.ToString());
            }
        }

        /// <summary>
        /// Every listener shares this handler, so sender tells which listener received the message.
        /// </summary>
        static void listener_OnMessageRecieved(object sender, Rallerel.Herkules.SharedInterfaces.Network.MessageRecievedEventArgs ea)
        {            
            Hashtable actions = null;
            lock (_subscriptions)
            {
                if (_subscriptions.ContainsKey(ea.Message.MessageType))
                {
                    // The inner table is copied while the lock is held, and the handlers are
                    // called after the lock is released. Other threads can therefore subscribe or
                    // unsubscribe while handlers run. A type with no subscribers leaves actions
                    // null, and the message is dropped.
                    actions = (Hashtable)((Hashtable)_subscriptions[ea.Message.MessageType]).Clone();
                }
            }
            if (actions != null)
            {
                // A copy of the inner table is enumerated, so a handler may subscribe or
                // unsubscribe for this message type while being called.
                foreach (DictionaryEntry d in actions)
                {
                    Rallerel.Herkules.SharedInterfaces.Network.MessageRecievedEventHandler action = (Rallerel.Herkules.SharedInterfaces.Network.MessageRecievedEventHandler) d.Value;
                    // Handlers run in Hashtable order, not in subscription order. An exception
                    // from one handler stops the rest and propagates to the listener that raised
                    // the event.
                    action(sender,ea);
                }
            }
        }

        /// <summary>
        /// Get the current Multicast address
        /// </summary>
        public IPAddress McastAddress
        {
            // Static, so a value set through one instance is seen through every other.
            get { return NetworkCommunicationsManager._mcastAddress; }
            set { NetworkCommunicationsManager._mcastAddress = value; }
        }

        /// <summary>
        /// Get the current local IP address
        /// </summary>
        public IPAddress LocalIPAddr
        {
            get { return NetworkCommunicationsManager._localIPAddr; }
            set { NetworkCommunicationsManager._localIPAddr = value; }
        }

        /// <summary>
        /// Get the current multicast port
        /// </summary>
        public int McastPort
        {
            get { return NetworkCommunicationsManager._mcastPort; }
            set { NetworkCommunicationsManager._mcastPort = value; }
        }

        public void SendBroadcastMessage(int port, Rallerel.Herkules.SharedInterfaces.Network.NetworkMessage message)
        {
            // The message is sent as the string its ToString returns.
            Rallerel.Herkules.SharedInterfaces.Network.UdpSender.SendBroadcastMessage(port, message.ToString());
        }

        public void SendUnicastMessage(System.Net.IPAddress remoteAddress, System.Net.IPAddress localIPAddr, int port, Rallerel.Herkules.SharedInterfaces.Network.NetworkMessage message)
        {
            Rallerel.Herkules.SharedInterfaces.Network.UdpSender.SendUnicastMessage(remoteAddress, localIPAddr, port, message.ToString());
        }

        public void SendMulticastMessage(IPAddress mcastAddress, IPAddress localIPAddr, int mcastPort, Rallerel.Herkules.SharedInterfaces.Network.NetworkMessage message)
        {            
            // The address and port come from the caller, not from the stored McastAddress,
            // LocalIPAddr or McastPort.
            Rallerel.Herkules.SharedInterfaces.Network.UdpSender.SendMulticastMessage(mcastAddress, localIPAddr, mcastPort, message.ToString());
        }

        public void UnsubscribeFromMessageType(string messageType, Rallerel.Herkules.SharedInterfaces.Network.MessageRecievedEventHandler methodObject)
        {
            // An unknown type or handler is ignored. When the last handler for a type goes, the
            // type's entry is removed too. The dispatcher then finds no key for it, and
            // SubscribeToMessageType starts a fresh set.
            lock (_subscriptions)
            {
                if (_subscriptions.ContainsKey(messageType))
                {
                    Hashtable actions = (Hashtable)_subscriptions[messageType];
                    if (actions.ContainsKey(methodObject))
                    {
                        actions.Remove(methodObject);
                        if (actions.Count == 0)
                        {
                            _subscriptions.Remove(messageType);
                        }                    
                    }
                }
            }
        }

        public void SubscribeToMessageType(string messageType, Rallerel.Herkules.SharedInterfaces.Network.MessageRecievedEventHandler methodObject)
        {
            lock (_subscriptions)
            {
                // The first subscription for a type creates its handler set, so a type needs no
                // prior registration.
                if (!_subscriptions.ContainsKey(messageType))
                {
                    _subscriptions.Add(messageType, new Hashtable());
                }

                Hashtable actions = (Hashtable)_subscriptions[messageType];
                // Subscribing the same handler twice does nothing, so a single unsubscribe removes
                // it completely.
                if (!actions.ContainsKey(methodObject))
                {
                    actions.Add(methodObject, methodObject);
                }
            }
        }              
    }
}
