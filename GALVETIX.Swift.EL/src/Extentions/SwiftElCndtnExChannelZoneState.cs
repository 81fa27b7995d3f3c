namespace GALVETIX.Swift.EL.Extentions
{
    using GALVETIX.Swift.EL.Attributes;
    using GALVETIX.Swift.EL.Conditions;
    using GALVETIX.Swift.EL.Conditions.LogicalConditions;
    using GALVETIX.Swift.EL.Enums.GlobalVariable;
    using GALVETIX.Swift.EL.Objects;
    using GALVETIX.Swift.EL.Objects.Validation;

    using System.IO;
    using System.Xml.Serialization;

    /// <summary>
    /// Wrapper condition: the radio is on the given zone and channel. It renders as two
    /// comparisons of the global variables Zone and Channel.
    /// </summary>
    [ElItemLocalization(ElCulture.En, "[CPS] Channel and Zone Condition", "")]
    [ElGroup(ElGroup.CpsWrappers, ElGroup.CpsWrappersConditions)]
    [XmlType(TypeName = "ChannelZoneStateCondition")]
    public class SwiftElCndtnExChannelZoneState : SwiftElCondition
    {
        private ushort m_zone;
        /// <summary>
        /// Channel starts at the lowest allowed radio channel rather than 0. Zone has no check in
        /// this class and starts at 0.
        /// </summary>
        private ushort m_channel = MOTOtrbo.MinRadioChannel;

        [XmlAttribute]
        public ushort Zone
        {
            get { return m_zone; }
            set
            {
                m_zone = value;
                OnPropertyChanged("Zone");
            }
        }

        [XmlAttribute]
        public ushort Channel
        {
            get { return m_channel; }
            set
            {
                m_channel = value;
                OnPropertyChanged("Channel");
                // Channel is checked on every set, so the editor shows a bad value at once.
                // Validate repeats the same check for a whole-object pass.
                OnValidated(MOTOtrbo.ValidateChannel("Channel", m_channel));
            }
        }

        public override void RenderParameters(Stream stream, bool islast)
        {
            var zone = TGlobalVariable.Zone.ElConEqual((uint)m_zone);
            var channel = TGlobalVariable.Channel.ElConEqual((uint)m_channel);
            // Both comparisons take this condition's parent, so they render in the same context
            // this condition would.
            zone.SetParent(GetParent());
            channel.SetParent(GetParent());
            // Zone never passes islast on; only the Channel comparison ends the pair.
            zone.RenderParameters(stream, false);
            channel.RenderParameters(stream, islast);
        }

        public override ValidationObjectInfo Validate()
        {
            var vInfo = base.Validate();
            vInfo.NestedValidation(MOTOtrbo.ValidateChannel("Channel", m_channel));
            return vInfo;
        }
    }
}
