/*
 * Switches channel and zone to values taken from variable parameters instead of constants. Zone
 * and Channel each hold a SwiftElVarParam that gets this function as parent and its property name
 * as owner, and each change revalidates that parameter. Validate nests both results under the base
 * result. Rendering writes the SetZoneChannel opcode with sub-code 5, then Channel and then Zone,
 * each as ToUint() packed with SwiftFormatter.PackU32var.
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
    [ElItemLocalization(ElCulture.En, "Set the radio channel and radio zone MOTOTRBO", "Switch channel and zone from variable")]
    [ElItemLocalization(ElCulture.Ru, "Установить радиоканал и радио зону MOTOTRBO", "Переключить канал и зону из переменной")]
    [XmlType(TypeName = "Radio_Channel_SetVar")]
    public class SwiftElFuncSetChannelVar : SwiftElFunction
    {
        public SwiftElFuncSetChannelVar()
            :
            base(SwiftFunID.SetZoneChannel)
        {
            // Assigned through the setters so both params get their parent and owner name wired.
            // The fields start null, so the inequality check passes.
            Zone = new SwiftElVarParam();
            Channel = new SwiftElVarParam();
        }

        private SwiftElVarParam m_zone;
        public SwiftElVarParam Zone
        {
            get { return m_zone; }
            set
            {
                // The comparison is by reference, so assigning the same instance again skips
                // rewiring. A null value passes the check and then throws at SetParent, so callers
                // must pass an instance.
                if (m_zone != value)
                {
                    m_zone = value;
                    m_zone.SetParent(this);
                    m_zone.OwnerPropertyName = "Zone";
                    OnPropertyChanged("Zone");
                    OnValidated(new ValidationPropertyInfo("Zone", m_zone.Validate()));
                }
            }
        }

        private SwiftElVarParam m_channel;
        public SwiftElVarParam Channel
        {
            get { return m_channel; }
            set
            {
                if (m_channel != value)
                {
                    m_channel = value;
                    m_channel.SetParent(this);
                    m_channel.OwnerPropertyName = "Channel";
                    OnPropertyChanged("Channel");
                    OnValidated(new ValidationPropertyInfo("Channel", m_channel.Validate()));
                }
            }
        }

        public override void RenderParameters(Stream stream)
        {
            var b = (byte) FunID;
            b |= 0xA0;
            stream.WriteByte(b);

            // Channel is written before Zone, the reverse of the property order.
            SwiftFormatter.PackU32var(stream, Channel.ToUint());
            SwiftFormatter.PackU32var(stream, Zone.ToUint());
        }

        public override ValidationObjectInfo Validate()
        {
            var nvo = base.Validate();
            nvo.NestedValidation(new ValidationPropertyInfo("Zone", m_zone.Validate()));
            nvo.NestedValidation(new ValidationPropertyInfo("Channel", m_channel.Validate()));
            return nvo;
        }
    }
}
