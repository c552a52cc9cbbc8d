using System;
using System.Xml.Serialization;
using Rallerel.Herkules.SharedInterfaces.Misc;

namespace Rallerel.Herkules.SharedInterfaces.Options
{
    /// <summary>
    /// Ist ein Hilfsobjekt für die Speicherung von Daten bezogen auf manche Option in XML
    /// </summary>
    /// <typeparam name="T">Speichertyp</typeparam>
    [Serializable]
    public class XmlSerializableOptionValue<T>
    {
        /// <summary>
        /// The wrapper exists so a single value of type T can be stored as an XML document.
        /// </summary>
        private T _Value;
        /// <summary>
        /// Diese Eigenschaft enthält den Wert der Option als Expanded Type
        /// </summary>
        public T Value { get { return _Value; } set { _Value = value; } }
        /// <summary>
        /// Deserialisiert einen Expanded-Type aus seiner XML-Repräsentation
        /// </summary>
        /// <param name="xml">Zu deserialisierende XML-Repräsentation</param>
        /// <returns>Deserialisierter Wert</returns>
        public static XmlSerializableOptionValue<T> DeSerialize(string xml)
        {
            // Serialize writes the value as T, so it is read back as T; on any failure Value is
            // default(T) because ObjectSerializer swallows errors.
            XmlSerializableOptionValue<T> ret = new XmlSerializableOptionValue<T>();
            ret.Value = ObjectSerializer.DeSerialize<T>(xml);
            return ret;
        }
        /// <summary>
        /// Serialisiert diesen Expanded-Type in seine XML-Repräsentation
        /// </summary>
        /// <returns>Serialisierter Wert</returns>
        public string Serialize()
        {
            // Only Value is serialised, as T, so the XML root is T rather than the wrapper.
            return ObjectSerializer.Serialize<T>(this.Value);
        }
    }
}
