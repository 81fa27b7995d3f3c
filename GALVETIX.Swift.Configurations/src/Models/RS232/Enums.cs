namespace GALVETIX.Swift.Configurations.Models.RS232
{
    /// <summary>
    /// Number of stop bits.
    /// </summary>
    public enum RS232NumberOfStopBits : uint
    {
        /// <summary> 
        ///   "1 bit"
        /// </summary>
        [StringValue("1 bit")] _1_bit = 0x00000000,  //!< 1 stop bit

        /// <summary> 
        ///   "1.5 bit"
        /// </summary>
        [StringValue("1.5 bit")] _1_5_bit = 0x00001000,  //!< 1.5 stop bits

        /// <summary> 
        ///   "2 bit"
        /// </summary>
        [StringValue("2 bit")]
        _2_bit = 0x00002000 //!< 2 stop bits
    }

    /// <summary>
    /// Character size - Character size length in bits.
    /// </summary>
    public enum RS232CharacterLength : uint
    {
        /// <summary> 
        ///   "5 bits"
        /// </summary>
        [StringValue("5 bits")] _5_bits = 0x00000000,

        /// <summary> 
        ///   "6 bits"
        /// </summary>
        [StringValue("6 bits")] _6_bits = 0x00000040,

        /// <summary> 
        ///   "7 bits"
        /// </summary>
        [StringValue("7 bits")] _7_bits = 0x00000080,

        /// <summary> 
        ///   "8 bits"
        /// </summary>
        [StringValue("8 bits")]
        _8_bits = 0x000000c0
    }

    /// <summary>
    /// Parity type.
    /// </summary>
    public enum RS232ParityType : uint
    {
        /// <summary> 
        ///   Even parity
        /// </summary>
        /// <remarks>
        ///  In RS232_PARITY_EVEN mode, if a frame has an even number of 1s, the parity bit will be set to 0.
        ///  If there is an odd number of 1s in a given frame, the parity bit will be set to 1.
        ///  For example, if a frame has the value 1101 0001, the even parity bit will be 1, making the frame become 1101 0001 1.
        /// </remarks>
        EvenParity = 0x00000000,

        /// <summary> 
        ///   Odd parity
        /// </summary>
        /// <remarks>
        ///  In RS232_PARITY_ODD mode, if a frame has an odd number of 1s, the parity bit will be set to 0.
        ///  If there is an even number of 1s in a given frame, the parity bit will be set to 1.
        ///  For example, if a frame has the value 1101 0001, the odd parity bit will be 0, making the frame become 1101 0001 0.
        /// </remarks>
        OddParity = 0x00000200,

        /// <summary> 
        ///   Space parity
        /// </summary>
        SpaceParity = 0x00000400,

        /// <summary> 
        ///   Mark parity
        /// </summary>
        MarkParity = 0x00000600,

        /// <summary> 
        ///   No parity
        /// </summary>
        NoParity = 0x00000800
    }

    /// <summary>
    /// Baud rate.
    /// </summary>
    public enum RS232BaudRate : uint
    {
        /// <summary> 
        ///   "1200 bps"
        /// </summary>
        [StringValue("1200 bps")] _1200 = 1200,

        /// <summary> 
        ///   "1800 bps"
        /// </summary>
        [StringValue("1800 bps")] _1800 = 1800,

        /// <summary> 
        ///   "2400 bps"
        /// </summary>
        [StringValue("2400 bps")] _2400 = 2400,

        /// <summary> 
        ///   "4800 bps"
        /// </summary>
        [StringValue("4800 bps")] _4800 = 4800,

        /// <summary> 
        ///   "7200 bps"
        /// </summary>
        [StringValue("7200 bps")] _7200 = 7200,

        /// <summary> 
        ///   "9600 bps"
        /// </summary>
        [StringValue("9600 bps")] _9600 = 9600,

        /// <summary> 
        ///   "11400 bps"
        /// </summary>
        [StringValue("11400 bps")] _11400 = 11400,

        /// <summary> 
        ///   "19200 bps"
        /// </summary>
        [StringValue("19200 bps")] _19200 = 19200,

        /// <summary> 
        ///   "38400 bps"
        /// </summary>
        [StringValue("38400 bps")] _38400 = 38400,

        /// <summary> 
        ///   "57600 bps"
        /// </summary>
        [StringValue("57600 bps")] _57600 = 57600,

        /// <summary> 
        ///   "115200 bps"
        /// </summary>
        [StringValue("115200 bps")] _115200 = 115200,

        /// <summary> 
        ///   "128000 bps"
        /// </summary>
        [StringValue("128000 bps")]
        _128000 = 128000
    }
}
