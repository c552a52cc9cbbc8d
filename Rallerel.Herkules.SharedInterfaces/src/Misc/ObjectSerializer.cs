using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Rallerel.Herkules.SharedInterfaces.Misc {
    /// <summary>
    /// Fasst die Serialisierungsfunktionen für Objekte zusammen
    /// </summary>
    public class ObjectSerializer {
        /// <summary>
        /// Serialiesiert das Objekt in einen lesbaren String
        /// </summary>
        /// <typeparam name="T">Zu serialisierender Type</typeparam>
        /// <param name="obj">Serialisierbares Objekt</param>
        /// <returns>XML-String der serialisierten Daten</returns>
        public static string Serialize<T>(object obj) {
            string ret = null;
            MemoryStream stream = new MemoryStream();
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            // UTF-8 output without a byte order mark keeps all characters of the data.
            XmlTextWriter xmlWriter = new XmlTextWriter(stream,new UTF8Encoding(false));
            serializer.Serialize(xmlWriter,obj);
            ret = Encoding.UTF8.GetString(stream.ToArray());
            return ret;
        }
        /// <summary>
        /// Deserialisiert den angegebenen XML-Stream zurück in das angegebene Objekt
        /// </summary>
        /// <typeparam name="T">Deserialisierungstype</typeparam>
        /// <param name="xml">Serialisierter Quelldatenstring</param>
        /// <returns>Deserialisiertes Objekt des angegebenen Typs</returns>
        public static T DeSerialize<T>(string xml) {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            // The XML is read back as UTF-8 to match Serialize.
            MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(xml));
            try {
                // Any failure, including malformed XML or a type mismatch, yields default(T)
                // instead of an exception, so callers cannot tell failure from a null value.
                return (T)serializer.Deserialize(stream);
            } catch {
                return default(T);
                
            }
            
        }
    }
}
