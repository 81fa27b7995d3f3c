using System.Net;

namespace GALVETIX.Swift.Backbone.Mototrbo
{
    /// <summary>
    /// Addressing of MOTOTRBO radio networks.
    /// </summary>
    public static class MotoRalnenexHelper
    {
        /// <summary>
        /// The IP address of a radio: the CAI network number as the first octet, then the 24-bit
        /// radio id, high byte first. Example: CAI 12 and radio id 0x010203 give 12.1.2.3.
        /// </summary>
        public static IPAddress RadioIdToIpAddr(byte cai, uint radioId)
        {
            return new IPAddress(new[] { cai, (byte)(radioId >> 16), (byte)(radioId >> 8), (byte)radioId });
        }
    }
}
