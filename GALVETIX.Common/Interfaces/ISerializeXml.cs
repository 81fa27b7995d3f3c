namespace GALVETIX.Common.Interfaces
{
    /// <summary>
    /// A settings object that writes itself as one XML element and reads itself back from one.
    /// </summary>
    public interface ISerializeXml
    {
        /// <summary>
        /// Returns the object as an XML document whose root element is named <paramref name="title"/>.
        /// </summary>
        string SerializeXml(string title);

        /// <summary>
        /// Reads the values from the root element of <paramref name="source"/>; a null or empty source
        /// leaves every value at its fallback.
        /// </summary>
        void DeserializeXml(string source);
    }
}
