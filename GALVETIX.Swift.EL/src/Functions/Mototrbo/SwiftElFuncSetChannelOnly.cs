/*
 * Switches the radio to a channel without naming a zone. The base class renders the opcode, and
 * then the channel number is appended with SwiftFormatter.PackU32var.
 */
using System.IO;
using System.Xml.Serialization;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.Validation;

namespace GALVETIX.Swift.EL.Functions.Mototrbo
{
    [ElGroupAttribute(ElGroup.Actions, ElGroup.ActionsWithMototrboRadio, ElGroup.ActionsWithMototrboRadioChannels)]
    [ElItemLocalization(ElCulture.En, "Set the radio channel MOTOTRBO", "Switch channel")]
    [ElItemLocalization(ElCulture.Ru, "Установить радиоканал MOTOTRBO", "Переключить канал")]
    [XmlType(TypeName = "Radio_ChannelOnly_Set")]
    public class SwiftElFuncSetChannelOnly : SwiftElFunction
    {
        public SwiftElFuncSetChannelOnly()
            :
            base(SwiftFunID.SetZoneChannel)
        {
        }

        private ushort m_channel = 1;

        [XmlAttribute]
        public ushort Channel
        {
            get { return m_channel; }
            set
            {
                m_channel = value;
                OnPropertyChanged("Channel");
                // Every assignment, including values read back from XML through this setter,
                // reruns MOTOtrbo.ValidateChannel and publishes the result. The validation state
                // therefore follows each change.
                OnValidated(MOTOtrbo.ValidateChannel("Channel", m_channel));
            }
        }

        //***********************************************
        public override void RenderParameters(Stream stream)
        {
            // Unlike the increment, decrement and variable forms, no sub-code is ORed in here; the
            // opcode comes entirely from the base rendering.
            base.RenderParameters(stream);

            SwiftFormatter.PackU32var(stream, (uint) Channel);
        }

        //***********************************************
    }
}
