using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace Rallerel.Herkules.SharedInterfaces.Network
{
    /// <summary>
    /// A message sent between kernels over UDP: a type, header entries and body entries.
    /// ToString gives the text that is sent, Parse reads it back.
    /// </summary>
    public class NetworkMessage
    {
        private string _messageType;
        private Dictionary<string, string> _header = new Dictionary<string, string>();
        private Dictionary<string, string> _body = new Dictionary<string, string>();

        /// <summary>Subscribers receive messages by this type.</summary>
        public string MessageType { get { return _messageType; } set { _messageType = value; } }
        public Dictionary<string, string> Header { get { return _header; } }
        public Dictionary<string, string> Body { get { return _body; } }

        /// <summary>
        /// The message as XML text.
        /// </summary>
        public override string ToString()
        {
            StringWriter text = new StringWriter();
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.OmitXmlDeclaration = true;
            using (XmlWriter writer = XmlWriter.Create(text, settings))
            {
                writer.WriteStartElement("NetworkMessage");
                writer.WriteAttributeString("MessageType", MessageType ?? "");
                WriteEntries(writer, "Header", _header);
                WriteEntries(writer, "Body", _body);
                writer.WriteEndElement();
            }
            return text.ToString();
        }

        /// <summary>
        /// Reads a message from the text made by ToString; throws FormatException for any other
        /// text.
        /// </summary>
        public static NetworkMessage Parse(string text)
        {
            NetworkMessage message = new NetworkMessage();
            XmlDocument xml = new XmlDocument();
            try
            {
                xml.LoadXml(text);
            }
            catch (XmlException ex)
            {
                throw new FormatException("Der Text ist keine NetworkMessage", ex);
            }
            if (xml.DocumentElement.Name != "NetworkMessage")
                throw new FormatException("Der Text ist keine NetworkMessage");
            message.MessageType = xml.DocumentElement.GetAttribute("MessageType");
            ReadEntries(xml.DocumentElement["Header"], message._header);
            ReadEntries(xml.DocumentElement["Body"], message._body);
            return message;
        }

        private static void WriteEntries(XmlWriter writer, string name, Dictionary<string, string> entries)
        {
            writer.WriteStartElement(name);
            foreach (KeyValuePair<string, string> entry in entries)
            {
                writer.WriteStartElement("Entry");
                writer.WriteAttributeString("Name", entry.Key);
                writer.WriteString(entry.Value);
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }

        private static void ReadEntries(XmlElement element, Dictionary<string, string> entries)
        {
            if (element == null)
                return;
            foreach (XmlElement entry in element.GetElementsByTagName("Entry"))
                entries[entry.GetAttribute("Name")] = entry.InnerText;
        }
    }

    /// <summary>
    /// Writes and reads the header and body entries of a message; values are stored as text.
    /// </summary>
    public class NetworkMessageHelper
    {
        private NetworkMessage _message;

        public NetworkMessageHelper(NetworkMessage message)
        {
            _message = message;
        }

        public NetworkMessage Message { get { return _message; } }

        /// <summary>Adds or replaces a header entry.</summary>
        public void AppendHeaderEntry(string name, object value)
        {
            _message.Header[name] = value == null ? "" : value.ToString();
        }

        /// <summary>Adds or replaces a body entry.</summary>
        public void AppendBodyEntry(string name, object value)
        {
            _message.Body[name] = value == null ? "" : value.ToString();
        }

        /// <summary>The header entry, or null when the message has none by that name.</summary>
        public string ReadHeaderEntry(string name)
        {
            string value;
            return _message.Header.TryGetValue(name, out value) ? value : null;
        }

        /// <summary>The body entry, or null when the message has none by that name.</summary>
        public string ReadBodyEntry(string name)
        {
            string value;
            return _message.Body.TryGetValue(name, out value) ? value : null;
        }
    }

    /// <summary>
    /// Carries a received message.
    /// </summary>
    public class MessageRecievedEventArgs : EventArgs
    {
        private NetworkMessage _message;

        public MessageRecievedEventArgs(NetworkMessage message)
        {
            _message = message;
        }

        public NetworkMessage Message { get { return _message; } }
    }

    /// <summary>
    /// A lock on a data object, announced to the other kernels.
    /// </summary>
    public class LockMessage : NetworkMessage
    {
        private Guid _lockId;
        private string _lockGroup;
        private LockType _lockType;

        public Guid LockId { get { return _lockId; } set { _lockId = value; } }
        /// <summary>Group of locks, for example a table name.</summary>
        public string LockGroup { get { return _lockGroup; } set { _lockGroup = value; } }
        public LockType LockType { get { return _lockType; } set { _lockType = value; } }
    }
}
