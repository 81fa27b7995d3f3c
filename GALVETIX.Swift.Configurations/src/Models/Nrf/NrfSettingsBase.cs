using System;
using System.Linq;

namespace GALVETIX.Swift.Configurations.Models.Nrf
{
    /// <summary>
    /// Shared base for the radio module settings; holds the five-byte address and the list of
    /// selectable channels.
    /// </summary>
    public abstract class NrfSettingsBase : ConfigurationModelBase
    {
        public const byte DefaultNrfAddressItem = 0xE7;
        protected byte[] m_Address;

        /// <summary>
        /// Возвращает или устанавливает значение, определяющее, разрешена ли работа модуля NRF
        /// </summary>
        [System.Xml.Serialization.XmlElement("IsEnabled", IsNullable = true)]
        public virtual bool? IsEnabled
        {
            // The base reports no on/off state and ignores writes; a derived class overrides this
            // where the state can be derived from the address.
            get { return null; }
            set { }
        }

        /// <summary>
        /// Возвращает или устанавливает режим передачи данных.
        /// </summary>
        [System.Xml.Serialization.XmlElement("DataTransferRate", IsNullable = true)]
        public NrfAirDataRate? DataTransferRate { get; set; }

        /// <summary>
        /// Возвращает или устанавливает используемый для обмена канал, в диапазоне 0..125.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Channel", IsNullable = true)]
        public byte? Channel { get; set; } = null;

        /// <summary>
        /// Возвращает или устанавливает Мощность передачи.
        /// </summary>
        [System.Xml.Serialization.XmlElement("PowerLevel", IsNullable = true)]
        public NrfTxPower? PowerLevel { get; set; } = null;

        /// <summary>
        /// Возвращает или устанавливает чсувствительность приемникак.
        /// </summary>
        [System.Xml.Serialization.XmlElement("ReceiverSensitivity", IsNullable = true)]
        public NrfALnaGain? ReceiverSensitivity { get; set; } = null;

        /// <summary>
        /// Возвращает или устанавливает Длина используемого адреса, в байтах.
        /// </summary>
        [System.Xml.Serialization.XmlElement("AddressFieldWidth", IsNullable = true)]
        public NrfAddressFieldWidth? AddressFieldWidth { get; set; } = null;

        /// <summary>
        /// Возвращает или устанавливает адрес для передачи или приема.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Address", IsNullable = true)]
        public string Address
        {
            get
            {
                // Bytes are shown as colon-separated hex pairs, e.g. {0xE7, 0xE7, 0xE7, 0xE7,
                // 0xE7} gives "E7:E7:E7:E7:E7"; a missing address gives an empty string.
                return (null != m_Address) ? BitConverter.ToString(m_Address).Replace("-", ":") : string.Empty;
            }

            set
            {
                // A null value throws here. A string without exactly five parts leaves the address
                // unchanged, and a part that is not hex throws from Convert.ToByte.
                string[] chunks = value.Split(':');
                if (5 == chunks.Count())
                {
                    m_Address = new byte[5];
                    for (int octetIndex = 0; octetIndex < m_Address.Length; octetIndex++)
                    {
                        m_Address[octetIndex] = Convert.ToByte(chunks[octetIndex], 16);
                    }
                }

            }
        }

        /// <summary>
        /// Возвращает или устанавливает каналы для радиосвязи.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public System.Collections.Generic.List<byte> Channels { get; } = new System.Collections.Generic.List<byte>();

        protected NrfSettingsBase()
        {
            // Fills the selectable channels with 0..125, which is 126 entries and matches the
            // documented channel range.
            Enumerable.Range(0, 126).ToList().ForEach(number => Channels.Add((byte)number));
        }
    }
}
