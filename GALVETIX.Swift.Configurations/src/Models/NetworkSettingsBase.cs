/*
 * Keeps the local address, network mask, gateway and MAC in binary form in protected fields, so
 * subclasses can parse and render them. The same values are exposed as text properties for XML.
 * Each text setter treats bad input in its own way, as noted below.
 */
using System;
using System.Linq;
using System.Net;
using System.Xml.Serialization;
using GALVETIX.Swift.Backbone;


namespace GALVETIX.Swift.Configurations.Models
{
    public abstract class NetworkSettingsBase : ConfigurationModelBase
    {
        protected IPAddress m_localIp;
        protected IPAddress m_networkMask;
        protected IPAddress m_gateIp;
        protected byte[] m_macAddress;

        
        [CanNotClone]
        [XmlElement("MacAddress", IsNullable = true)]
        public string MacAddress
        {
            get
            {
                // Formats the MAC as upper-case hex pairs joined by colons, such as
                // 00:1A:2B:3C:4D:5E. An unset MAC reads as an empty string.
                return m_macAddress == null ? String.Empty : BitConverter.ToString(m_macAddress).Replace("-", ":");
            }
            set
            {
                // Text with other than six colon-separated parts is ignored and the previous MAC
                // is kept. Each part is parsed as base-16.
                var splittedString = value.Split(':');
                if (splittedString.Count() != 6)
                    return;

                m_macAddress = new byte[6];
                for (var iIndex = 0; iIndex < m_macAddress.Length; iIndex++)
                    m_macAddress[iIndex] = Convert.ToByte(splittedString[iIndex], 16);

            }
        }

        [XmlElement("LocalIp", IsNullable = true)]
        public string LocalIp
        {
            get { return m_localIp.ToString(); }
            // For the local address and the mask, unparseable text stores IPAddress.None.
            set { if (!IPAddress.TryParse(value, out m_localIp)) m_localIp = IPAddress.None; }
        }

        [XmlElement("NetworkMask", IsNullable = true)]
        public string NetworkMask
        {
            get { return m_networkMask.ToString(); }
            set { if (!IPAddress.TryParse(value, out m_networkMask)) m_networkMask = IPAddress.None; }
        }

        [XmlElement("GateIp", IsNullable = true)]
        public string GateIp
        {
            get { return m_gateIp.ToString(); }
            set
            {
                // Unlike the local address and mask, a bad gateway value keeps the old address.
                // The old value is saved first because TryParse overwrites its out argument even
                // when it fails.
                var oldVal = m_gateIp;
                if (!IPAddress.TryParse(value, out m_gateIp))
                    m_gateIp = oldVal;                
            }
        }
    }
}
