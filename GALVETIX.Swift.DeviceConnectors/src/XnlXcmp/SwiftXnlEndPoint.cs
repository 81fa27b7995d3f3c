/*
 * Endpoint that adds an XNL address and an XNL protocol type to an IP address and port, used to
 * address data to a device behind the XNL link. Two endpoints are equal only when both are
 * SwiftXnlEndPoint and all four values match.
 */
using System.Net;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.Messages.XnlXcmp;

namespace GALVETIX.Swift.DeviceConnectors.XnlXcmp
{
    public class SwiftXnlEndPoint : SwiftIpConnection
    {
        public ushort XnlEndPoint { get; }

        public XnlProtocolTypes XnlProtocolType { get; }

        public SwiftXnlEndPoint(ushort xnlAddress, IPAddress ipAddress,
            ushort port, XnlProtocolTypes xnlProtocol = XnlProtocolTypes.Ip) : base(ipAddress, port)
        {
            XnlEndPoint = xnlAddress;
            XnlProtocolType = xnlProtocol;
        }

        public override bool Equals(SwiftConnection other)
        {
            var ep = other as SwiftXnlEndPoint;
            if (ep == null) return false;
            return Address.Equals(ep.Address) && Port == ep.Port
                   && XnlEndPoint == ep.XnlEndPoint && XnlProtocolType == ep.XnlProtocolType;
        }

        public override string ToString()
        {
            return string.Format("XNL/IP {0}/{1}", XnlEndPoint, EndPoint);
        }
    }
}
