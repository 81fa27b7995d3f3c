namespace GALVETIX.Swift.EL.Extentions
{
    using GALVETIX.Swift.EL.Attributes;
    using GALVETIX.Swift.EL.Conditions;
    using GALVETIX.Swift.EL.Enums.GlobalVariable;
    using GALVETIX.Swift.EL.Objects;

    using System.IO;
    using System.Xml.Serialization;

    /// <summary>
    /// Wrapper condition: the beacon with the given major and minor is the one detected. The
    /// global variable BconId holds major in its upper and minor in its lower 16 bits.
    /// </summary>
    [ElItemLocalization(ElCulture.En, "[CPS] Beacon Present Condition", "")]
    [ElGroup(ElGroup.CpsWrappers, ElGroup.CpsWrappersConditions)]
    [XmlType(TypeName = "BeaconCondition")]
    public class SwiftElConditionExBeacon : SwiftElCondition
    {
        private ushort m_major;
        private ushort m_minor;

        [XmlAttribute]
        public ushort Major
        {
            get { return m_major; }
            set
            {
                m_major = value;
                OnPropertyChanged("Major");
            }
        }

        [XmlAttribute]
        public ushort Minor
        {
            get { return m_minor; }
            set
            {
                m_minor = value;
                OnPropertyChanged("Minor");
            }
        }

        public override void RenderParameters(Stream stream, bool islast)
        {
            var condition = TGlobalVariable.BconId.ElConEqual((uint)m_major << 16 | m_minor);
            condition.SetParent(GetParent());
            condition.RenderParameters(stream, islast);
        }
    }
}
