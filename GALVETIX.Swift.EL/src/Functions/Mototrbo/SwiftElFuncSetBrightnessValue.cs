/*
 * Sets brightness to an explicit level. Two bytes are written: the SetBrightness opcode with
 * sub-code 4 in bits 5–7, then Value as a raw byte.
 */
using System.IO;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Enums;

namespace GALVETIX.Swift.EL.Functions.Mototrbo
{
    [ElGroupAttribute(ElGroup.Actions, ElGroup.ActionsWithMototrboRadio)]
    [ElItemLocalization(ElCulture.En, "Set the value of the brightness MOTOTRBO", "Set the value of the Brightness")]
    [ElItemLocalization(ElCulture.Ru, "Установить значение яркости MOTOTRBO", "Установить значение яркости")]
    [XmlType(TypeName = "Radio_BrightnessValue_Set")]
    public class SwiftElFuncSetBrightnessValue : SwiftElFunction
    {
        public SwiftElFuncSetBrightnessValue()
            :
            base(SwiftFunID.SetBrightness)
        {
        }

        /// <summary>
        /// Defaults to 0; any byte from 0 to 255 is accepted and written unchanged.
        /// </summary>
        private byte m_value;

        [XmlAttribute]
        public byte Value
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
            // 0x80 is 4 << 5, a code no SetBrightnessFunction member uses, so the step/preset form
            // and this value form cannot produce the same first byte.
            b |= 0x80;
            stream.WriteByte(b);
            stream.WriteByte(Value);
        }

        //***********************************************
    }
}
