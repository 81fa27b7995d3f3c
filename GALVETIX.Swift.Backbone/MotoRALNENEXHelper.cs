using System.Net;
using System.Text;
using GALVETIX.Swift.Backbone.Mototrbo;

namespace GALVETIX.Swift.Backbone
{
    /// <summary>
    /// Radio addresses and the variable-length addresses of XCMP call broadcasts.
    /// </summary>
    public static class MotoRALNENEXHelper
    {
        /// <summary>
        /// CAI networks of the devices a radio carries, as the first octet of their addresses.
        /// </summary>
        public enum EccDevices : byte
        {
            /// <summary>
            /// The peripheral network of a radio, one above the radio network 12.
            /// </summary>
            ECC_LAN_DEVICE = 13,
        }

        public static IPAddress RadioIdToIPaddr(EccDevices device, uint radioId)
        {
            return MotoRalnenexHelper.RadioIdToIpAddr((byte)device, radioId);
        }

        /// <summary>
        /// A phone number address: its digits as ASCII characters, up to the first NUL.
        /// </summary>
        public static string ReadPhoneNumber(byte[] data, int offset, int length)
        {
            return Encoding.ASCII.GetString(data, offset, length).Split('\0')[0];
        }

        /// <summary>
        /// A Select 5 address: one tone a byte, each written as its hexadecimal digit.
        /// </summary>
        public static string ReadSelect5(byte[] data, int offset, int length)
        {
            var res = new StringBuilder(length);
            for (int i = 0; i < length; i++)
            {
                res.Append((data[offset + i] & 0x0F).ToString("X"));
            }
            return res.ToString();
        }
    }
}
