using System;
using System.Net;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Objects.Validation;

namespace GALVETIX.Swift.EL.Functions.SendDataFunctions
{
    /// <summary>
    /// Base of the functions that send to an IP address: parameter 0 is the IPv4 address,
    /// 1 the port, 2 the protocol; subclasses use the slots from 3 on.
    /// </summary>
    public abstract class SwiftElFuncSendToNetwork : SwiftElFincEx
    {
        /// <summary>
        /// No file gives the codes; numbered in the order the callers use them.
        /// </summary>
        public enum TDataProtocol : byte
        {
            RawData,
            TcpRawData
        }

        protected SwiftElFuncSendToNetwork(SwiftExFunID funSubId, int nParamCount)
            : base(funSubId, nParamCount)
        {
            Params[0].ParamValue = 0u;
            Params[1].ParamValue = 0u;
            Params[2].ParamValue = (uint)TDataProtocol.RawData;
        }

        [XmlAttribute]
        public string IP
        {
            get { return new IPAddress(BitConverter.GetBytes(Params[0].ParamValue ?? 0u)).ToString(); }
            set
            {
                Params[0].ParamValue = IPAddress.TryParse(value, out var ip) && ip.GetAddressBytes().Length == 4
                    ? BitConverter.ToUInt32(ip.GetAddressBytes(), 0)
                    : 0u;
                OnPropertyChanged("IP");
            }
        }

        [XmlAttribute]
        public ushort Port
        {
            get { return (ushort)(Params[1].ParamValue ?? 0u); }
            set
            {
                Params[1].ParamValue = value;
                OnPropertyChanged("Port");
            }
        }

        [XmlAttribute]
        public TDataProtocol Protocol
        {
            get { return (TDataProtocol)(Params[2].ParamValue ?? 0u); }
            set
            {
                Params[2].ParamValue = (uint)value;
                OnPropertyChanged("Protocol");
            }
        }
    }
}
