/*
 * A form item identified by a 32-bit ID. It is read either from the packet, where the 0x40 bit of
 * its first byte marks an editor item, or from the BinaryWriter layout of a type byte followed by
 * a four-byte ID.
 */
using System;
using GALVETIX.Swift.Backbone;
using System.Text;
using GALVETIX.Swift.Proto.Enums;
using System.IO;

namespace GALVETIX.Swift.Proto.Util
{
    public class SwiftFormItem
    {
        public SwiftFormItem(BinaryReader reader)
        {
            Deserialize(reader);
        }

        public SwiftFormItem(byte[] data, ref int offset)
        {
            int length;
            // Mask 0x3F keeps the value bits and the continuation bit of the first byte and clears
            // its 0x40 flag in data itself; for example, bytes 0xC1 0x02 give ID 130.
            m_id = SwiftFormatter.UnPackU32varWflags(data, offset, 0x3F, out length);
            offset += length;
        }

        private UInt32 m_id;
        public UInt32 ID { get { return m_id; } }

        public override string ToString()
        {
            StringBuilder s = new StringBuilder();
            s.AppendFormat("Item: 0x{0:X4}", m_id);
            return s.ToString();
        }
        internal static SwiftFormItem UnPuckForm(byte[] data, ref int offset)
        {
            SwiftFormItem item = null;
            // The flag is tested before construction because the constructor clears it in the
            // buffer.
            Boolean editor = (data[offset] & 0x40) == 0x40;
            if (editor)
                item = new SwiftFormEditorItem(data, ref offset);
            else
                item = new SwiftFormItem(data, ref offset);
            return item;
        }

        public virtual SwiftFormType Type { get { return SwiftFormType.Simple; } }

        public virtual void Serialize(BinaryWriter writer)
        {
            writer.Write((byte)Type);
            writer.Write(m_id);
        }

        public virtual void Deserialize(BinaryReader reader)
        {
            reader.ReadByte(); //тип
            m_id = reader.ReadUInt32();
        }
    }
}
