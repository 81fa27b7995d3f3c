/*
 * Parses and renders the network settings block. The block is one zero byte, gateway address,
 * network mask, six MAC bytes and local address, 19 bytes in all, padded with zeros to 20. Parse
 * writes straight into the protected base fields, not through the text setters.
 */
using System;
using System.IO;
using System.Net;
using System.Xml.Serialization;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.Configurations.Models
{
    public class WisenetNetworkSettings : NetworkSettingsBase
    {      
        public static NetworkSettingsBase Parse(byte[] data, ref int index)
        {
            var dataRate = new WisenetNetworkSettings();

            var startIndex = index;
            
            // Skips the leading byte, which Render writes as zero; its value is never read.
            index++;

            // Each address is read as a little-endian word and passed to IPAddress(long), which
            // keeps the byte order and so matches GetAddressBytes in Render.
            dataRate.m_gateIp = new IPAddress((long)SwiftFormatter.ReadLeUInt32(data, ref index));
            dataRate.m_networkMask = new IPAddress((long)SwiftFormatter.ReadLeUInt32(data, ref index));
            
            dataRate.m_macAddress = new byte[6];            
            Array.Copy(data, index, dataRate.m_macAddress, 0, 6);
            index += 6;

            // 19 bytes are consumed after this read. The rounding below moves index to startIndex
            // + 20, skipping one pad byte.
            dataRate.m_localIp = new IPAddress((long)SwiftFormatter.ReadLeUInt32(data, ref index));
            
            //NOTE: fixed size block, aligned to 4 bytes
            index = ((index - startIndex + 3) & ~3) + startIndex;

            return dataRate;
        }

        public override void Render(Stream stream)
        {
            
            // Padding is measured from the block's start, so the stream must support Position.
            // After 19 bytes, the loop writes one zero byte.
            long savedPos = (stream.Position);

            stream.WriteByte(0);

            // All four fields must be set; Parse sets every one of them.
            stream.Write(m_gateIp.GetAddressBytes(), 0, 4);            
            stream.Write(m_networkMask.GetAddressBytes(), 0, 4);
            stream.Write(m_macAddress, 0, 6);
            stream.Write(m_localIp.GetAddressBytes(), 0, 4);

            while (((stream.Position - savedPos) & 3) != 0)
            {
                stream.WriteByte(0);
            }            
        }

    }
}
