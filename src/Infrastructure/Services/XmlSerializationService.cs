using System.IO;
using System.Xml.Serialization;

namespace Ident.Infrastructure.Services
{
    /// <summary>
    /// Writes objects to XML files and reads them back with <see cref="XmlSerializer"/>.
    /// </summary>
    public class XmlSerializationService : IXmlSerializationService
    {
        /// <inheritdoc />
        public void Serialize(object value, string filePath)
        {
            using (var stream = File.Create(filePath))
            {
                new XmlSerializer(value.GetType()).Serialize(stream, value);
            }
        }

        /// <inheritdoc />
        public T Deserialize<T>(string filePath)
        {
            using (var stream = File.OpenRead(filePath))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
            }
        }
    }
}
