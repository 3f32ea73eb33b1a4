/*
 * Converts objects to and from XML strings with XmlSerializer, using an in-memory reader or
 * writer.
 */
using System.IO;
using System.Xml.Serialization;
namespace Melnevan.NetStandard.Helpers
{
    public class CdXML
    {
        /// Deserializes an xml string into an object
        public static T Deserialize<T>(string input) where T : class
        {
            // The serializer is built from the declared T, so the XML root must match T.
            var ser = new XmlSerializer(typeof(T));
            using (StringReader sr = new StringReader(input))
            {
                return (T)ser.Deserialize(sr);
            }
        }

        /// Serializes an object as an xml string
        public static string Serialize<T>(T ObjectToSerialize)
        {
            // Uses the runtime type, so a derived object is serialized as that derived type. A
            // null argument throws at GetType.
            var xmlSerializer = new XmlSerializer(ObjectToSerialize.GetType());
            using (StringWriter textWriter = new StringWriter())
            {
                xmlSerializer.Serialize(textWriter, ObjectToSerialize);
                // The text starts with the XML declaration that XmlSerializer writes.
                return textWriter.ToString();
            }
        }
    }
}
