/*
 * Defines enums whose numeric values are the exact bit patterns of the binary flag byte, so parsed
 * bits cast straight to them and OR back together. The base class holds channel, power,
 * sensitivity, data rate, address width and a five-byte address as nullables or text for XML. It
 * also holds a list of channel numbers 0 to 125.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace GALVETIX.Swift.Configurations.Models
{
    /// <summary>
    /// Bit 3 of the flag byte.
    /// </summary>
    public enum NrfAirDataRate 
    {
        [StringValue("1 Mbps")] 
        _1MBPS = 0x00,
        [StringValue("2 Mbps")] 
        _2MBPS = 0x08
    }

    /// <summary>
    /// Two-bit field in bits 1–2 of the flag byte, with values already shifted into place.
    /// </summary>
    public enum NrfTxPower
    {              
        [StringValue("1000 µW")]
        _0dBm = 0x06,

        [StringValue("250 µW")]
        _6dBm = 0x04,

        [StringValue("60 µW")]
        _12dBm = 0x02,

        [StringValue("20 µW")]
        _18dBm = 0x00
    }

    /// <summary>
    /// Bit 0 of the flag byte.
    /// </summary>
    public enum NrfALnaGain
    {
        [StringValue("High")]
        HCURR = 0x01,

        [StringValue("Low")]
        LCURR = 0x00
    }

    /// <summary>
    /// NrfSettingsV2 stores this as a whole byte of its own, not inside the flag byte.
    /// </summary>
    public enum NrfAddressFieldWidth
    {
        [StringValue("3 bytes")]
        _3 = 0x01,

        [StringValue("4 bytes")]
        _4 = 0x02,

        [StringValue("5 bytes")]
        _5 = 0x03
    }


    public abstract class NrfSettingsBase : ConfigurationModelBase
    {
        protected NrfSettingsBase()
        {
            // Enumerable.Range takes a start and a count, so this adds 126 entries, 0 through 125.
            Enumerable.Range(0, 126).ToList().ForEach((number) => Channels.Add((byte)number));
        }

        protected byte[] m_Address;

        private List<byte> _channels = new List<byte>();
        /// <summary>
        /// Not serialised to XML. The setter ignores null, so the list is never null.
        /// </summary>
        [XmlIgnore]
        public List<byte> Channels
        {
            get { return _channels; }
            set
            {
                if (value == null)
                    return;
                _channels = value;
            }
        }

        [XmlElement("DataTransferRate", IsNullable = true)]
        public NrfAirDataRate? DataTransferRate { get; set; }

        [XmlElement("Channel", IsNullable = true)]
        public byte? Channel { get; set; }

        [XmlElement("PowerLevel", IsNullable = true)]
        public NrfTxPower? PowerLevel { get; set; }

        [XmlElement("ReceiverSensitivity", IsNullable = true)]
        public NrfALnaGain? ReceiverSensitivity { get; set; }

        [XmlElement("AddressFieldWidth", IsNullable = true)]
        public NrfAddressFieldWidth? AddressFieldWidth { get; set; }

        [XmlElement("Address", IsNullable = true)]
        public string Address
        {
            get
            {
                // Uses the same colon-separated hex format as the MAC, or returns an empty string
                // while the address is unset.
                return m_Address == null ? String.Empty : BitConverter.ToString(m_Address).Replace("-", ":");
            }
            set
            {
                // Accepts exactly five colon-separated hex parts, such as 01:02:03:04:05. Any
                // other count leaves the address unchanged.
                var splittedString = value.Split(':');
                if (splittedString.Count() != 5)
                    return;

                m_Address = new byte[5];
                for (var iIndex = 0; iIndex < m_Address.Length; iIndex++)
                    m_Address[iIndex] = Convert.ToByte(splittedString[iIndex], 16);
            }
        }

    }


}
