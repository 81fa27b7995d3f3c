/*
 * Stores a device's network settings: MAC, IP, mask and gateway. Each is kept internally as bytes
 * or an IPAddress and exposed as a string for XML. A text that fails validation becomes
 * IPAddress.None, which the getters report as an empty string. Static helpers check that the
 * address and gateway are usable IPv4 hosts in the same subnet, and that a mask has contiguous one
 * bits. Copy uses reflection to transfer the writable properties from another settings object,
 * leaving the MAC out.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Xml.Serialization;

namespace GALVETIX.Swift.Configurations.Models.Network
{
    public abstract class NetworkSettingsBase : ConfigurationModelBase
    {
        protected IPAddress m_localIp;
        protected IPAddress m_networkMask;
        protected IPAddress m_gateIp;
        protected byte[] m_macAddress;

        /// <summary>
        /// Возвращает или устанавливает МАС-адрес сетевого интерфейса устройства.
        /// </summary>
        [XmlElement("MacAddress", IsNullable = true)]
        public string MacAddress
        {
            get
            {
                // Formats the six bytes as colon-separated hex, for example 00:1A:2B:3C:4D:5E.
                // Returns an empty string when no MAC is stored.
                return (null != m_macAddress) ? BitConverter.ToString(m_macAddress).Replace("-", ":") : string.Empty;
            }

            set
            {
                // Only a text with exactly six colon-separated parts replaces the MAC. Anything
                // else leaves it unchanged, and a part that is not valid hex makes Convert.ToByte
                // throw.
                string[] chunks = value.Split(':');
                if (6 == chunks.Count())
                {
                    m_macAddress = new byte[6];
                    for (int octetIndex = 0; octetIndex < m_macAddress.Length; octetIndex++)
                    {
                        m_macAddress[octetIndex] = Convert.ToByte(chunks[octetIndex], 16);
                    }
                }
            }
        }

        /// <summary>
        /// Возвращает или устанавливает IP-адрес устройства.
        /// </summary>
        [XmlElement("LocalIp", IsNullable = true)]
        public string LocalIp
        {
            get
            {
                return (m_localIp != IPAddress.None) ? m_localIp.ToString() : string.Empty;
            }
            set
            {
                // Text that fails testIPString is stored as IPAddress.None, so the getter then
                // returns an empty string.
                m_localIp = testIPString(value) ? IPAddress.Parse(value) : IPAddress.None;
            }
        }

        /// <summary>
        /// Возвращает или устанавливает маску сети пользовательского узла.
        /// </summary>
        [XmlElement("NetworkMask", IsNullable = true)]
        public string NetworkMask
        {
            get
            {
                return (m_networkMask != IPAddress.None) ? m_networkMask.ToString() : string.Empty;
            }
            set
            {
                m_networkMask = testIPString(value) ? IPAddress.Parse(value) : IPAddress.None;
            }
        }
        /// <summary>
        /// Возвращает или устанавливает IP-адрес шлюза.
        /// </summary>
        [XmlElement("GateIp", IsNullable = true)]
        public string GateIp
        {
            get
            {
                return (m_gateIp != IPAddress.None) ? m_gateIp.ToString() : string.Empty;
            }
            set
            {
                m_gateIp = testIPString(value) ? IPAddress.Parse(value) : IPAddress.None;
            }
        }

        private static bool testIPString(string ipString)
        {
            IPAddress nativeAddress;
            if (!IPAddress.TryParse(ipString, out nativeAddress))
                return false;
            return ipString.Split('.').Length == 4;
        }
        public static bool ValidateNetworkSettings(IPAddress ipAddress, IPAddress mask, IPAddress gateAddress)
        {
            if (ipAddress == null)
                return false;
            if (!ValidateIpAddress(ipAddress))
                return false;

            if (mask == null)
                return false;

            if (gateAddress == null)
                return false;
            if (!ValidateIpAddress(gateAddress))
                return false;

            var ipaBytes = ipAddress.GetAddressBytes();
            var maskBytes = mask.GetAddressBytes();
            var gateBytes = gateAddress.GetAddressBytes();

            if (ipaBytes.Length != maskBytes.Length || ipaBytes.Length != gateBytes.Length)
                return false;
            for (int i = 0; i < ipaBytes.Length; i++)
            {
                if ((ipaBytes[i] & maskBytes[i]) != (gateBytes[i] & maskBytes[i]))
                    return false;
            }
            return true;
        }
        public static bool ValidateIpAddress(IPAddress ipAddress)
        {
            return !ipAddress.Equals(IPAddress.Any) &&
                   !ipAddress.Equals(IPAddress.None) &&
                   (ipAddress.AddressFamily == AddressFamily.InterNetwork) &&
                   (ipAddress.GetAddressBytes()[3] != 0x00);
        }
        public static bool ValidateIpMask(IPAddress mask)
        {
            byte[] maskBytes = mask.GetAddressBytes();
            int bitNum = -1;
            for (int idx = 0; idx < maskBytes.Length; idx++)
            {
                if (bitNum < 0)
                {
                    for (bitNum = 7; bitNum >= 0; bitNum--)
                    {
                        if (0 == (maskBytes[idx] & (1 << bitNum)))
                        {
                            if (0 == (maskBytes[idx] & ((1 << bitNum) - 1)))
                                break;
                            else
                                return false;
                        }
                    }
                }
                else if (0 != maskBytes[idx])
                    return false;
            }
            return true;
        }

        public override void Copy(ConfigurationModelBase sourceSettings)
        {
            // Properties are taken from the source's runtime type and applied to this object. A
            // property is copied only when the source value is non-null and this object's current
            // value is also non-null. Any failure is written to the trace and the loop continues.
            foreach (PropertyInfo pi in sourceSettings.GetType().GetProperties())
            {
                if(pi.CanRead && pi.CanWrite)
                {
                    if (pi.Name.Equals("MacAddress"))
                        continue;

                    var val = pi.GetValue(sourceSettings);
                    if (null != val)
                    {
                        try
                        {
                            if (null != pi.GetValue(this))
                                pi.SetValue(this, val);
                        }
                        catch(Exception ex)
                        {
                            System.Diagnostics.Trace.TraceError(ex.ToString());
                        }
                    }
                }
            }
        }
    }
}
