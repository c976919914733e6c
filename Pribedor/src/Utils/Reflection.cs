/*
 * Converts objects to and from XML text with XmlSerializer. Serialize returns an empty string for
 * a null source. Deserialize turns the string's UTF-16 characters into bytes and reads them back
 * into an instance of T.
 */
namespace Pribedor.Utils
{
    using System;
    using System.IO;
    using System.Xml.Serialization;

    public class Reflection
    {
        public static string Serialize<T>(T source)
        {
            string serializedString = string.Empty;
            if (source != null)
            {
                XmlSerializer objXmlSerializer = new XmlSerializer(typeof(T));

                using (StringWriter sw = new StringWriter())
                {
                    objXmlSerializer.Serialize(sw, source);

                    serializedString = sw.ToString();
                }
            }

            return serializedString;
        }

        public static T Deserialize<T>(string source)
        {
            XmlSerializer objXmlSerializer = new XmlSerializer(typeof(T));
            T objDeSerialized;

            // Two bytes are allocated per char, and BlockCopy copies the chars' in-memory UTF-16
            // code units as they are. "ab" gives 4 bytes, and that byte stream is what
            // XmlSerializer reads.
            byte[] bText = new byte[source.Length * sizeof(char)];
            System.Buffer.BlockCopy(source.ToCharArray(), 0, bText, 0, bText.Length);

            using (var ms = new MemoryStream(bText))
            {
                objDeSerialized = (T)objXmlSerializer.Deserialize(ms);
            }

            return objDeSerialized;
        }
    }   
}
