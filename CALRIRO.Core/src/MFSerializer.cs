/*
 * Serializes any object to an XML string with XmlSerializer, writing into a StringWriter and
 * returning the text it collected.
 */
namespace CALRIRO.Core
{
    using System.IO;
    using System.Xml.Serialization;

    /// <summary>
    /// 序列化类.
    /// </summary>
    public class MFSerializer
    {
        /// <summary>
        /// 把对象序列化为XML文本.
        /// </summary>
        public static string WriteToString<T>(T obj)
        {
            // The serializer is built for T, the static type, not the runtime type of obj.
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            using (StringWriter writer = new StringWriter())
            {
                serializer.Serialize(writer, obj);
                return writer.ToString();
            }
        }
    }
}
