/*
 * Closes the text shown in one display region of the radio. The region is saved to XML under the
 * attribute name Line, not the property name. Rendering writes three things: an opcode byte, the
 * fixed value 1 packed by SwiftFormatter.PackU32var, and a zero byte.
 */
using System.IO;
using System.Xml.Serialization;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Enums;

namespace GALVETIX.Swift.EL.Functions.Mototrbo
{
    [ElGroupAttribute(ElGroup.Actions, ElGroup.ActionsWithMototrboRadio)]
    [ElItemLocalization(ElCulture.En, "Close display text on the screen MOTOTRBO", "Close display MotoRALNENEX")]
    [ElItemLocalization(ElCulture.Ru, "Закрыть текст на дисплее MOTOTRBO", "Закрыть текст на дисплей MotoRALNENEX")]
    [XmlType(TypeName = "Radio_Display_Close")]
    public class SwiftElFuncCloseDisplay : SwiftElFunction
    {
        public SwiftElFuncCloseDisplay()
            :
            base(SwiftFunID.PrintText)
        {
        }

        /// <summary>
        /// Region2 is kept when no Line attribute is read from XML.
        /// </summary>
        private TDisplayTextRegion m_displayRegion = TDisplayTextRegion.Region2;

        [XmlAttribute("Line")]
        public TDisplayTextRegion DisplayRegion
        {
            get { return m_displayRegion; }
            set
            {
                m_displayRegion = value;
                OnPropertyChanged("DisplayRegion");
            }
        }

        public override void RenderParameters(Stream stream)
        {
            var b = (byte) FunID;
            // The region's numeric value is shifted into bits 5–7 and ORed onto FunID, so a region
            // value of 2 adds 0x40. Only the region's low three bits survive the byte cast, and
            // FunID must leave those bits clear.
            b |= (byte) (((byte) DisplayRegion) << 5);

            stream.WriteByte(b);
            SwiftFormatter.PackU32var(stream, (uint) 1);
            stream.WriteByte(0);
        }
    }
}
