/*
 * Lets a dictionary subclass be written and read as XML. Each entry becomes an item element
 * holding a key element and a value element, with the three names supplied by the subclass. Their
 * contents are produced by XmlSerializer for TKey and TValue. ReadXml mirrors WriteXml, so both
 * rely on the same names.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Milerix.Harmonie
{
    /// <summary>
    /// Dictionnaire sérialisable en XML : un élément itemName par entrée, avec keyName et valueName
    /// </summary>
    public abstract class SerializableDictionary<TKey, TValue> : Dictionary<TKey, TValue>, IXmlSerializable
    {
        protected abstract string itemName { get; }
        protected abstract string keyName { get; }
        protected abstract string valueName { get; }

        public XmlSchema GetSchema() => null;

        public void ReadXml(XmlReader reader)
        {
            var keys = new XmlSerializer(typeof(TKey));
            var values = new XmlSerializer(typeof(TValue));
            // An empty wrapper element has no end tag, so after stepping past it the method must
            // return before the loop and the final ReadEndElement.
            bool empty = reader.IsEmptyElement;
            reader.Read();
            if (empty)
                return;
            // MoveToContent skips whitespace and comments; the loop ends at the wrapper's end tag.
            while (reader.MoveToContent() != XmlNodeType.EndElement)
            {
                reader.ReadStartElement(itemName);
                reader.ReadStartElement(keyName);
                var key = (TKey)keys.Deserialize(reader);
                reader.ReadEndElement();
                reader.ReadStartElement(valueName);
                var value = (TValue)values.Deserialize(reader);
                reader.ReadEndElement();
                reader.ReadEndElement();
                // Indexer assignment keeps the last value for a repeated key instead of throwing
                // as Add would.
                this[key] = value;
            }
            reader.ReadEndElement();
        }

        /// <summary>
        /// Only the items are written here; the wrapper element comes from the calling serializer.
        /// </summary>
        public void WriteXml(XmlWriter writer)
        {
            var keys = new XmlSerializer(typeof(TKey));
            var values = new XmlSerializer(typeof(TValue));
            foreach (var item in this)
            {
                writer.WriteStartElement(itemName);
                writer.WriteStartElement(keyName);
                keys.Serialize(writer, item.Key);
                writer.WriteEndElement();
                writer.WriteStartElement(valueName);
                values.Serialize(writer, item.Value);
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
        }
    }
}
