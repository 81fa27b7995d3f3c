/*
 * Describes an awaited TCP connect step with two slots: slot 0 holds an IPv4 address packed into a
 * uint, and slot 1 holds the port. The address is edited as text in IP, and every set re-runs
 * ValidateIp. ValidateIp writes the packed value only when the text parses as a 4-byte address,
 * and Validate repeats that check on top of the base validation. The constructor does not
 * validate, so slot 0 is filled only after IP is set or Validate runs.
 */
using System;
using System.Net;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Enums.GlobalVariable;
using GALVETIX.Swift.EL.Objects.Validation;

namespace GALVETIX.Swift.EL.Functions.AwaitFunctions
{
    [ElItemLocalization(ElCulture.En, "AwaitTcpConnect", "")]
    [ElItemLocalization(ElCulture.Ru, "AwaitTcpConnect", "")]
    [ElGroup(ElGroup.Actions, ElGroup.AwaitActions)]
    [XmlType(TypeName = "AwaitTcpConnect")]
    public class SwiftElFuncAwaitTcpConnect : SwiftElAwaitFunc
    {
        protected const byte IpAddressParamIdx = 0;
        protected const byte PortParamIdx = 1;

        private IPAddress m_ipAddress;
        /// <summary>
        /// The text is kept apart from slot 0, so an invalid entry stays in IP while slot 0 keeps
        /// the last address that parsed. It starts as 0.0.0.0.
        /// </summary>
        private string m_ipString = IPAddress.Any.ToString();

        public SwiftElFuncAwaitTcpConnect() : base(SwiftAwaitFincID.TcpConnect, 2)
        {
            // 502 is the registered Modbus TCP port.
            Port = 502;
        }

        [XmlAttribute]
        public string IP
        {
            get => m_ipString;
            set
            {
                m_ipString = value;
                OnPropertyChanged(nameof(IP));
                OnValidated(ValidateIp());
            }
        }

        [XmlAttribute]
        public ushort Port
        {
            get => (ushort)Params[PortParamIdx].ParamValue.Value;
            set
            {
                Params[PortParamIdx].ParamValue = value;
                OnPropertyChanged(nameof(Port));
            }
        }

        private ValidationInfo ValidateIp()
        {
            // TryParse leaves m_ipAddress null on failure, and the && then skips GetAddressBytes.
            // IPv6 text parses but yields 16 bytes and is rejected.
            if (IPAddress.TryParse(m_ipString, out m_ipAddress) && m_ipAddress.GetAddressBytes().Length == 4)
            {
                var bytes = m_ipAddress.GetAddressBytes();
                Params[IpAddressParamIdx].ParamValue = (UInt32)bytes[0] << 24
                                                       | (UInt32)bytes[1] << 16
                                                       | (UInt32)bytes[2] << 8 | bytes[3];
                return new ValidationPropertyInfo(nameof(IP), ValidationResults.Success, null);
            }
            
            return new ValidationPropertyInfo(nameof(IP), ValidationResults.Invalid, $"Properties.Resources.Validation_WrongIP");
        }

        public override ValidationObjectInfo Validate()
        {
            var vinfo = base.Validate();
            vinfo.NestedValidation(ValidateIp());
            return vinfo;
        }
    }
}
