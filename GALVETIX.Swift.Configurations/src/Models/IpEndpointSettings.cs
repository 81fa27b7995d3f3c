/*
 * Holds an IPv4 address and a port, exposed as text and a nullable for XML. It converts them to
 * and from a six-byte binary record: four address bytes, then a little-endian port.
 */
using System.IO;
using System.Net;
using System.Xml.Serialization;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.Configurations.Models
{
    public class IpEndpointSettings : ConfigurationModelBase
    {
        private IPAddress m_ip;

        [XmlElement("Ip", IsNullable = true)]
        public string Ip
        {
            get { return m_ip == null ? null : m_ip.ToString(); }
            set { if (!IPAddress.TryParse(value, out m_ip)) m_ip = IPAddress.None; }
        }

        [XmlElement("Port", IsNullable = true)]
        public ushort? Port { get; set; }

        public static IpEndpointSettings Parse(byte[] data, ref int index)
        {
            var rvalue = new IpEndpointSettings
            {
                m_ip = new IPAddress((long)SwiftFormatter.ReadLeUInt32(data, ref index)),
                Port = SwiftFormatter.ReadLeUInt16(data, ref index)
            };
            
            return rvalue;
        }

        
        public override void Render(Stream stream)
        {
            stream.Write(m_ip.GetAddressBytes(), 0, 4);
            // Port must be set, since Port.Value throws when it is null.
            SwiftFormatter.WriteLeUInt16(stream, Port.Value);
        }

    }
}
