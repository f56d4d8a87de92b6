namespace Ident.Infrastructure.Services
{
    /// <summary>
    /// Writes objects to XML files and reads them back.
    /// </summary>
    public interface IXmlSerializationService
    {
        /// <summary>
        /// Writes the object to the file, replacing it.
        /// </summary>
        /// <param name="value">The object; its type needs a public parameterless constructor.</param>
        /// <param name="filePath">The file.</param>
        void Serialize(object value, string filePath);

        /// <summary>
        /// Reads an object from the file.
        /// </summary>
        /// <typeparam name="T">The type of the object.</typeparam>
        /// <param name="filePath">The file.</param>
        /// <returns>The object.</returns>
        T Deserialize<T>(string filePath);
    }
}
