/*
 * Reads and writes the Wisenet network block: one reserved byte, the gateway, the mask, the
 * six-byte MAC and the local IP (19 bytes). The block is aligned to 4 bytes relative to where it
 * began. Parse and Render use the same field order.
 */
using System;
using System.IO;
using System.Net;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Configurations.Exceptions;

namespace GALVETIX.Swift.Configurations.Models.Network
{
    public class WisenetNetworkSettings : NetworkSettingsBase
    {
        public static NetworkSettingsBase Parse(byte[] data, ref int index)
        {
            var cobj = new WisenetNetworkSettings();

            // Records the start position within its 4-byte word, so the final alignment keeps that
            // same offset. The index++ then skips the reserved byte.
            int blockStart = index & 0x03;
            index++;

            //------------------------------------
            // Ip addresses
            //------------------------------------

            cobj.m_gateIp = new IPAddress(SwiftFormatter.ReadLeUInt32(data, ref index));
            cobj.m_networkMask = new IPAddress(SwiftFormatter.ReadLeUInt32(data, ref index));

            //------------------------------------
            // Mac Address
            //------------------------------------
            cobj.m_macAddress = new byte[6];
            Array.Copy(data, index, cobj.m_macAddress, 0, 6);
            index += 6;

            cobj.m_localIp= new IPAddress(SwiftFormatter.ReadLeUInt32(data, ref index));

            // Rounds up to a whole number of 4-byte words from the start. For example, a start of
            // 6 (blockStart 2) ends at 25, and (25 + 3 - 2) & ~3 = 24, plus 2 gives 26, which is
            // 20 bytes.
            index = ((((index + 3 - blockStart) & ~0x03) + blockStart));

            return cobj;
        }

        public override void Render(Stream stream)
        {
            // Refuses to write unless the address and gateway are valid hosts in the same masked
            // network.
            if (!ValidateNetworkSettings(m_localIp, m_networkMask, m_gateIp))
                throw new SwiftDeviceConfigurationArgumentException(nameof(m_networkMask), string.Format("Local IP ({0}), Nework Mask ({1}) or Gate IP ({2}) argument is out of range.", m_localIp, m_networkMask, m_gateIp));
            long start4BytesPoint = stream.Position;
            stream.WriteByte(0); //1 Резервный байт.
            stream.Write(m_gateIp.GetAddressBytes(), 0, 4);
            stream.Write(m_networkMask.GetAddressBytes(), 0, 4);
            stream.Write(m_macAddress, 0, 6);
            stream.Write(m_localIp.GetAddressBytes(), 0, 4);

            // Passes the block's start position to AlignBlock, the counterpart of the rounding
            // step in Parse.
            AlignBlock(stream, start4BytesPoint);
        }
    }
}
