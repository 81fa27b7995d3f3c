/*
 * Steps the radio to the previous channel. Rendering writes one byte, the SetZoneChannel id with
 * 0x80 set, and nothing else.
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
    [ElItemLocalization(ElCulture.En, "Decrement the radio channel MOTOTRBO", "Decrementing channel")]
    [ElItemLocalization(ElCulture.Ru, "Декремент радиоканала MOTOTRBO", "Декремент канала")]
    [XmlType(TypeName = "Radio_Channel_Decrement")]
    public class SwiftElFuncDecrementChannel : SwiftElFunction
    {
        public SwiftElFuncDecrementChannel()
            :
            base(SwiftFunID.SetZoneChannel)
        {
        }

        //******************************************
        public override void RenderParameters(Stream stream)
        {
            var b = (byte) FunID;
            // 0x80 is sub-code 4 in bits 5–7 (4 << 5). Increment uses 3 and the variable-driven
            // zone/channel set uses 5, so these SetZoneChannel commands differ only in these bits.
            b |= 0x80;
            stream.WriteByte(b);
        }

        //******************************************
    }
}
