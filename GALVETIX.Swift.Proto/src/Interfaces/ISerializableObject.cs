using System.IO;

namespace GALVETIX.Swift.Proto.Interfaces
{
    /// <summary>
    /// Interface allows to serialize protocol element
    /// </summary>
    public interface ISerializableObject
    {
        /// <summary>
        /// Deserialize must read the fields in the same order and with the same widths that
        /// Serialize writes them.
        /// </summary>
        void Serialize(BinaryWriter writer);
        void Deserialize(BinaryReader reader);
    }
}
