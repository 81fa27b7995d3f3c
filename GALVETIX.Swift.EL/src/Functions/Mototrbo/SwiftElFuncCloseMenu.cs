/*
 * Closes the radio menu by writing a single byte: the SetMenu function id with mode 2 in bits 5–7.
 */
using System.IO;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Objects.Validation;

namespace GALVETIX.Swift.EL.Functions.Mototrbo
{
    [ElGroupAttribute(ElGroup.Actions, ElGroup.ActionsWithMototrboRadio, ElGroup.ActionsWithMototrboRadioMenu)]
    public class SwiftElFuncCloseMenu : SwiftElFunction
    {
        public SwiftElFuncCloseMenu()
            :
            base(SwiftFunID.SetMenu)
        {
        }

        /// <summary>
        /// Mode 2 becomes 0x40 after the shift. This sets it apart from the menu-set mode 0 and the
        /// sub-menu mode 1, which share the SetMenu id.
        /// </summary>
        private int m_mode = 2;

        //************************************************
        public override void RenderParameters(Stream stream)
        {
            var b = (byte) FunID;
            b |= (byte) (m_mode << 5);

            stream.WriteByte(b);
        }

        //************************************************
        public override ValidationObjectInfo Validate()
        {
            return base.Validate();
        }

        //************************************************
    }
}
