/*
 * Describes one TCP connection identified by ConnectionId. It sends raw bytes or a TcpMessage,
 * each call returning a bool. It declares events for received messages, received data and
 * disconnection. Settings cover asynchronous handling, timeout with optional auto-disconnect,
 * keep-alive, last send time and automatic acknowledgement. A Disconnect overload takes
 * abortThreads.
 */
using System;
using System.Net.Sockets;

namespace Rallerel.Herkules.SharedInterfaces.Network.Tcp
{
    /// <summary>
    /// Values follow declaration order, Warning 0, Debug 1, Error 2, which differs from the
    /// numbering of Logging.LogLevel.
    /// </summary>
    public enum LoggLevel 
    {
        Warning,
        Debug,
        Error
    }
    public interface ITcpConnection
    {

        bool HandleAsync { get; set; }
        bool EventsRegistered { get; set; }
        bool IsConnected { get; }
        bool AutoDisconnectOnTimeOut { get; set; }
        TimeSpan TimeOut { get; set; }
        bool KeepConnectionAlive { get; set; }
        DateTime LastMessageSendTime { get; set; }
        bool AutoSendAcknowledgement { get; set; }
        bool SendMessage(byte[] buffer);
        bool SendMessage(TcpMessage message);
        Guid ConnectionId { get;}
        object Tag { get; set; }

        event EventHandler<TcpMessageEventArgs> OnMessageRecieved;
        event EventHandler<DataEventArgs>       OnDataRecieved;
        event EventHandler                      OnDisconnected;

        void Disconnect();
        void Disconnect(bool abortThreads);
    }
}
