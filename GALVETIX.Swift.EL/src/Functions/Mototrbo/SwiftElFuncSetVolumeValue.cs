/*
 * Sets volume to a signed offset. It writes the SetToneVolumeOffset opcode with 0x40 (sub-code 2
 * in bits 5–7), then Value as one byte.
 */
using System.IO;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Enums;

namespace GALVETIX.Swift.EL.Functions.Mototrbo
{
    [ElGroupAttribute(ElGroup.Actions, ElGroup.ActionsWithMototrboRadio)]
    [ElItemLocalization(ElCulture.En, "Set the value of the volume MOTOTRBO", "Set the value of the volume")]
    [ElItemLocalization(ElCulture.Ru, "Установить значение громкости MOTOTRBO", "Установить значение громкости")]
    [XmlType(TypeName = "Radio_VolumeValue_Set")]
    public class SwiftElFuncSetVolumeValue : SwiftElFunction
    {
        public SwiftElFuncSetVolumeValue()
            :
            base(SwiftFunID.SetToneVolumeOffset)
        {
        }

        /// <summary>
        /// Signed range is −128 to 127; the default is 0.
        /// </summary>
        private sbyte m_value;

        [XmlAttribute]
        public sbyte Value
        {
            get { return m_value; }
            set
            {
                m_value = value;
                OnPropertyChanged("Value");
            }
        }

        //***********************************************
        public override void RenderParameters(Stream stream)
        {
            var b = (byte) FunID;
            b |= 0x40;
            stream.WriteByte(b);
            // The cast keeps the two's-complement bits, so negative offsets survive: −3 is written
            // as 0xFD, 127 as 0x7F and −128 as 0x80.
            stream.WriteByte((byte) Value);
        }

        //***********************************************
    }
}
