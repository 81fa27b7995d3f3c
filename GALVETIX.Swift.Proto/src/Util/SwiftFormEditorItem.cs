/*
 * Form item that also carries text. In the packet, the ID varint is followed by a zero-terminated
 * string read by SwiftFormatter.UnPackUnicodeString. Serialize and Deserialize add the text as a
 * BinaryWriter length-prefixed string after the base type byte and ID.
 */
using System;
using GALVETIX.Swift.Backbone;
using System.Text;
using GALVETIX.Swift.Proto.Enums;
using System.IO;

namespace GALVETIX.Swift.Proto.Util
{
    public class SwiftFormEditorItem : SwiftFormItem
    {
        private string m_text = String.Empty;
        public string Text { get { return m_text; } }

        /// <summary>
        /// The base constructor calls the virtual Deserialize, so this override reads the text; the
        /// m_text initializer runs earlier and is overwritten.
        /// </summary>
        public SwiftFormEditorItem(BinaryReader reader) : base(reader) { }

        public SwiftFormEditorItem(byte[] data, ref int offset)
            : base(data, ref offset)
        {
            m_text = SwiftFormatter.UnPackUnicodeString(data, ref offset);
        }

        public override string ToString()
        {
            StringBuilder s = new StringBuilder();
            s.AppendFormat("Item: 0x{0:X4}, Text : {1}",ID, m_text);
            return s.ToString();
        }

        public override void Serialize(BinaryWriter writer)
        {
            base.Serialize(writer);
            writer.Write(m_text); 

        }

        public override void Deserialize(BinaryReader reader)
        {
            base.Deserialize(reader);
            m_text = reader.ReadString();
        }

        public override SwiftFormType Type { get { return SwiftFormType.Editable; } }
    }
}
