/*
 * Serial line settings. Enums give baud-rate presets and line-format options, and a base class
 * holds them as nullable XML values. The base renders no bytes; subclasses supply a binary layout
 * and use NormalisedBaudRate to map a computed rate onto a listed preset.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.Configurations.Models
{
    #region RS232 baud rate preset

    /// <summary>
    /// Each member's value is its rate in bits per second, so a preset casts straight to a numeric
    /// rate.
    /// </summary>
    public enum RS232BaudRate : uint
    {
        [StringValue("75 bps")] _75 = 75,
        [StringValue("110 bps")] _110 = 110,
        [StringValue("134 bps")] _134 = 134,
        [StringValue("150 bps")] _150 = 150,
        [StringValue("300 bps")] _300 = 300,
        [StringValue("600 bps")] _600 = 600,
        [StringValue("1200 bps")] _1200 = 1200,
        [StringValue("1800 bps")] _1800 = 1800,
        [StringValue("2400 bps")] _2400 = 2400,
        [StringValue("4800 bps")] _4800 = 4800,
        [StringValue("7200 bps")] _7200 = 7200,
        [StringValue("9600 bps")] _9600 = 9600,
        [StringValue("11400 bps")] _11400 = 11400,
        [StringValue("19200 bps")] _19200 = 19200,
        [StringValue("38400 bps")] _38400 = 38400,
        [StringValue("57600 bps")] _57600 = 57600,
        [StringValue("115200 bps")] _115200 = 115200,
        [StringValue("128000 bps")] _128000 = 128000
    }

    #endregion

    /// <summary>
    /// The parity, stop-bit and character-length enums use separate bit ranges: character length in
    /// bits 6–7, parity in bits 9–11 and stop bits in bits 12–13. One value of each can therefore
    /// be ORed into a single word without overlap. Zero is a member of each.
    /// </summary>
    public enum RS232ParityType : uint
    {
        EvenParity = 0,
        OddParity = 0x00200,
        SpaceParity = 0x00400,
        MarkParity = 0x00600,
        NoParity = 0x00800
    }

    public enum RS232NumberOfStopBits : uint
    {
        [StringValue("1 bit")] _1_bit = 0,
        [StringValue("1.5 bit")] _1_5_bit = 0x01000,
        [StringValue("2 bit")] _2_bit = 0x02000
    }

    public enum RS232CharacterLength : uint
    {
        [StringValue("5 bits")] _5_bits = 0x0000,
        [StringValue("6 bits")] _6_bits = 0x0040,
        [StringValue("7 bits")] _7_bits = 0x0080,
        [StringValue("8 bits")] _8_bits = 0x00C0,
    }

    public class RS232SettingsBase : ConfigurationModelBase
    {
        [XmlElement("BaudRate", IsNullable = true)]
        public RS232BaudRate? BaudRate { get; set; }

        [XmlElement("ParityType", IsNullable = true)]
        public RS232ParityType? ParityType { get; set; }

        [XmlElement("NumberOfStopBits", IsNullable = true)]
        public RS232NumberOfStopBits? NumberOfStopBits { get; set; }

        [XmlElement("CharacterLength", IsNullable = true)]
        public RS232CharacterLength? CharacterLength { get; set; }

        [XmlElement("TimeOut", IsNullable = true)]
        public uint? TimeOut { get; set; }

        [XmlElement("TimeGuard", IsNullable = true)]
        public uint? TimeGuard { get; set; }

        [XmlElement("MaxPduSize", IsNullable = true)]
        public uint? MaxPduSize { get; set; }

        /// <summary>
        /// Writes nothing, so an object of exactly this type renders as an empty block.
        /// </summary>
        public override void Render(Stream stream)
        {
        }
        
        /// <summary>
        /// Returns the preset lying strictly within 1% of br; Enum.GetValues yields them in
        /// ascending order. For 9615, |9615 − 9600| × 100 = 1500 &lt; 9600, so the result is _9600.
        /// A rate 1% or more away from every preset throws ArgumentException.
        /// </summary>
        protected static RS232BaudRate NormalisedBaudRate(uint br)
        {
            foreach (RS232BaudRate x in Enum.GetValues(typeof (RS232BaudRate)))
            {
                if (100*Math.Abs((Int32) br - (Int32) (UInt32) x) < (Int32) (UInt32) x)
                    return x;
            }
            throw new ArgumentException();
        }
    }
}
