using System.IO;
using System.Xml.Serialization;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Objects.Validation;

namespace GALVETIX.Swift.EL.Functions
{
    /// <summary>
    /// Sets the radio the device reports to (CAI, radio ID, UDP port). Shares the
    /// SetTransportParams function ID with the IP form, which puts 7 in bits 5 to 7; this form
    /// puts 0 there, then the CAI byte, the radio ID and the port, packed.
    /// </summary>
    [ElGroupAttribute(ElGroup.Actions, ElGroup.ParametrsSetting)]
    [ElItemLocalization(ElCulture.En, "Setting transport parameters", "Transport parameters")]
    [ElItemLocalization(ElCulture.Ru, "Установка транспортных параметров", "Транспортные параметры")]
    [XmlType(TypeName = "TransportParams_Set")]
    public class SwiftElFuncSetTransportParams : SwiftElFunction
    {
        /// <summary>
        /// Defaults come from the radio constants class.
        /// </summary>
        private byte m_cai = MOTOtrbo.DefaultCaiIp;
        private uint m_radioId = MOTOtrbo.DefaultBaseRadioId;
        private ushort m_port = MOTOtrbo.DefaultServerSwiftPort;

        public SwiftElFuncSetTransportParams()
            : base(SwiftFunID.SetTransportParams)
        {
        }

        [XmlAttribute]
        public byte CAI
        {
            get { return m_cai; }
            set
            {
                m_cai = value;
                OnPropertyChanged("CAI");
                // CAI and radio ID are validated as a pair, so changing either one rechecks both.
                // Port has no check.
                OnValidated(MOTOtrbo.ValidateRadioDestination("CAI", m_cai, m_radioId));
            }
        }

        [XmlAttribute]
        public uint RadioID
        {
            get { return m_radioId; }
            set
            {
                m_radioId = value;
                OnPropertyChanged("RadioID");
                OnValidated(MOTOtrbo.ValidateRadioDestination("RadioID", m_cai, m_radioId));
            }
        }

        [XmlAttribute]
        public ushort Port
        {
            get { return m_port; }
            set
            {
                m_port = value;
                OnPropertyChanged("Port");
            }
        }

        public override ValidationObjectInfo Validate()
        {
            var result = base.Validate();
            // One combined check covers CAI and RadioID. It is reported under "CAI".
            result.NestedValidation(MOTOtrbo.ValidateRadioDestination("CAI", m_cai, m_radioId));
            return result;
        }

        public override void RenderParameters(Stream stream)
        {
            // FunID is written with bits 5 to 7 clear, which marks the radio form; the IP form
            // sets 7 there.
            stream.WriteByte((byte)FunID);
            stream.WriteByte(m_cai);
            SwiftFormatter.PackU32var(stream, m_radioId);
            // The 16-bit port is widened and packed the same way as the radio ID.
            SwiftFormatter.PackU32var(stream, m_port);
        }
    }
}
