/*
 * Copies, compares and assigns ISerializableObject instances by passing them through their own
 * binary Serialize and Deserialize in a MemoryStream. Each helper relies on Deserialize reading
 * exactly what Serialize writes. Only state that Serialize writes is copied or compared.
 */
using System.IO;

namespace GALVETIX.Swift.Proto.Interfaces
{
    public static class SerializableExtensions
    {
        /// <summary>
        /// Builds a fresh T with its parameterless constructor and fills it from obj's serialized
        /// bytes, so the copy shares no instance with the original.
        /// </summary>
        public static T CreateCopy<T>(this T obj) where T : ISerializableObject, new()
        {
            T result = new T();

            using (MemoryStream ms = new MemoryStream())
            {
                using (BinaryWriter writer = new BinaryWriter(ms))
                {
                    obj.Serialize(writer);

                    // Rewinds the stream so the reader starts at the first byte written rather
                    // than at the end.
                    ms.Position = 0;

                    using (BinaryReader reader = new BinaryReader(ms))
                    {
                        result.Deserialize(reader);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Two objects count as equal when their serialized byte sequences are identical, even if
        /// fields that are not serialized differ.
        /// </summary>
        public static bool RawEquals<T>(this T obj1, T obj2) where T : ISerializableObject
        {
            byte[] b1;
            using (MemoryStream ms = new MemoryStream())
            {
                using (BinaryWriter writer = new BinaryWriter(ms))
                {
                    obj1.Serialize(writer);
                }

                // The writer has already closed the stream, but MemoryStream.ToArray still returns
                // its contents after closing.
                b1 = ms.ToArray();
            }

            byte[] b2;
            using (MemoryStream ms = new MemoryStream())
            {
                using (BinaryWriter writer = new BinaryWriter(ms))
                {
                    obj2.Serialize(writer);
                }

                b2 = ms.ToArray();
            }

            // A length mismatch settles the result before the loop, so the loop only indexes
            // arrays of equal size.
            if (b1.Length != b2.Length)
                return false;
            else
            {
                for (int i = 0; i < b1.Length; i++)
                {
                    if (b1[i] != b2[i])
                        return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Unlike CreateCopy, this overwrites target in place, so existing references to target see
        /// source's serialized values.
        /// </summary>
        public static void UpdateProperties<T>(this T target, T source) where T : ISerializableObject
        {
            using (var stream = new MemoryStream())
            {
                using (var writer = new BinaryWriter(stream))
                {
                    source.Serialize(writer);
                    stream.Position = 0;

                    using (var reader = new BinaryReader(stream))
                    {
                        target.Deserialize(reader);
                    }
                }
            }
        }
    }
}
