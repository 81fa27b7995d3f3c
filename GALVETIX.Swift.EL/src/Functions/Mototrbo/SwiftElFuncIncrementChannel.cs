/*
 * Steps the radio to the next channel by writing a single opcode byte built from the
 * SetZoneChannel id. There are no parameters to edit or serialize beyond the type itself.
 */
using System.IO;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.Validation;

namespace GALVETIX.Swift.EL.Functions.Mototrbo
{
    [ElGroupAttribute(ElGroup.Actions, ElGroup.ActionsWithMototrboRadio, ElGroup.ActionsWithMototrboRadioChannels)]
    [ElItemLocalization(ElCulture.En, "Increment the radio channel MOTOTRBO", "Incrementing channel")]
    [ElItemLocalization(ElCulture.Ru, "Инкремент радиоканала MOTOTRBO", "Инкремент канала")]
    [XmlType(TypeName = "Radio_Channel_Increment")]
    public class SwiftElFuncIncrementChannel : SwiftElFunction
    {
        public SwiftElFuncIncrementChannel()
            :
            base(SwiftFunID.SetZoneChannel)
        {
        }

        //******************************************
        public override void RenderParameters(Stream stream)
        {
            var b = (byte) FunID;
            // 0x60 is sub-code 3 shifted into bits 5–7. It must stay distinct from the 0x80
            // decrement form and the 0xA0 variable form, which share this function id.
            b |= 0x60;
            stream.WriteByte(b);
        }

        //******************************************
    }
}
