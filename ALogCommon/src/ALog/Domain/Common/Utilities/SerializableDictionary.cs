/*
 * Dictionary that XmlSerializer can read and write. Each entry becomes a KeyValuePair element
 * holding Key and Value elements, serialized with separate XmlSerializers for the key and value
 * types. WriteXml emits only the entries, while ReadXml also consumes the surrounding element.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace ALog.Domain.Common.Utilities
{
    [Serializable]
    public class SerializableDictionary<TKey, TValue>
    : Dictionary<TKey, TValue>, IXmlSerializable
    {
        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            // An empty wrapper element has no end tag, so after Read there is nothing more to
            // consume. The method must return before the final ReadEndElement.
            var wasEmpty = reader.IsEmptyElement;
            reader.Read();

            if (wasEmpty)
                return;

            var outerSerializer = new XmlSerializer(typeof(TKey));
            var innerSerializer = new XmlSerializer(typeof(TValue));

            while (!(reader.NodeType == XmlNodeType.EndElement))
            {
                reader.ReadStartElement("KeyValuePair");
                
                reader.ReadStartElement("Key");
                var deserializedKey = (TKey)outerSerializer.Deserialize(reader);
                reader.ReadEndElement();
                
                reader.ReadStartElement("Value");
                var deserializedValue = (TValue)innerSerializer.Deserialize(reader);
                reader.ReadEndElement();

                reader.ReadEndElement();
                // Add throws ArgumentException on a duplicate key, so XML that lists one key twice
                // fails the read. MoveToContent then skips whitespace to reach the next entry or
                // the closing tag.
                Add(deserializedKey, deserializedValue);
                reader.MoveToContent();
            }
            reader.ReadEndElement();
        }

        public void WriteXml(XmlWriter writer)
        {
            var outerSerializer = new XmlSerializer(typeof(TKey));
            var innerSerializer = new XmlSerializer(typeof(TValue));

            foreach (var key in Keys)
            {
                writer.WriteStartElement("KeyValuePair");

                writer.WriteStartElement("Key");
                outerSerializer.Serialize(writer, key);
                writer.WriteEndElement();

                writer.WriteStartElement("Value");
                innerSerializer.Serialize(writer, this[key]);                
                writer.WriteEndElement();

                writer.WriteEndElement();
            }
        }
    }
}
