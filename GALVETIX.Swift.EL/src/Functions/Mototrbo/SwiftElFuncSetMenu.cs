/*
 * Replaces one radio menu entry with a custom header and an optional icon. Rendering writes the
 * SetMenu opcode with mode 0 and the id of the item being replaced. If Icon is set, it then writes
 * the icon packed by PackUChar followed by the header. If Icon is zero, it writes only the header,
 * prefixed with an asterisk and two spaces. The sub-menu action calls PackUChar as well.
 */
using System.IO;
using System.Xml.Serialization;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Objects;

namespace GALVETIX.Swift.EL.Functions.Mototrbo
{
    [ElGroupAttribute(ElGroup.Actions, ElGroup.ActionsWithMototrboRadio, ElGroup.ActionsWithMototrboRadioMenu)]
    public class SwiftElFuncSetMenu : SwiftElFunction
    {
        public SwiftElFuncSetMenu()
            :
            base(SwiftFunID.SetMenu)
        {
        }

        private string m_header;
        private const int c_mode = 0;
        private MototrboMenuIcons m_icon;
        private MototrboMenuIds m_itemForReplace = MototrboMenuIds.Scan;

        [XmlAttribute]
        public MototrboMenuIds ItemForReplace
        {
            get { return m_itemForReplace; }
            set
            {
                if (m_itemForReplace != value)
                {
                    m_itemForReplace = value;
                    OnPropertyChanged("ItemForReplace");
                }
            }
        }

        [XmlAttribute]
        public string Header
        {
            get { return m_header; }
            set
            {
                if (m_header != value)
                {
                    m_header = value;
                    OnPropertyChanged("Header");
                }
            }
        }

        [XmlAttribute]
        public MototrboMenuIcons Icon
        {
            get { return m_icon; }
            set
            {
                if (m_icon != value)
                {
                    m_icon = value;
                    OnPropertyChanged("Icon");
                }
            }
        }

        //***********************************************
        public static void PackUChar(Stream stream, char v)
        {
            // Writes the char as a little-endian base-128 varint: seven bits per byte, low group
            // first, with the high bit set on every byte except the last. For example, 500 (0x1F4)
            // gives 0xF4 then 0x03. Values below 0x80 take one byte, and a 16-bit char takes at
            // most three.
            while (v >= 0x80)
            {
                stream.WriteByte((byte) ((v & 0x7F) | 0x80));
                v >>= 7;
            }

            stream.WriteByte((byte) v);
        }

        //************************************************
        public override void RenderParameters(Stream stream)
        {
            var b = (byte) FunID;
            b |= (byte) (c_mode << 5);
            stream.WriteByte(b);
            SwiftFormatter.PackU32var(stream, (uint) m_itemForReplace);

            var header = m_header;
            // With no icon, nothing is written for the icon and the header gets the asterisk
            // prefix instead. A null header then becomes just that prefix.
            if (Icon != 0)
                PackUChar(stream, (char) Icon);
            else
                header = "*  " + header;

            SwiftFormatter.PackUnicodeString(stream, header);
        }
    }
}
