#region Using Directives


#endregion

namespace GALVETIX.Swift.Configurations.Models.Audio
{
    /// <summary>
    ///     Enumeration provides a set of channels to be controlled.
    /// </summary>
    /// <remarks>
    ///     The Same Channel can be set twice on different settings of the Audio Route Table. 
    /// </remarks>
    public enum AutioChannels : byte
    {
        /// <summary>
        /// The values are not consecutive: Right is 0x06, not 0x01. A raw byte outside these two
        /// casts to an unnamed value.
        /// </summary>
        Left = 0x00,
        Right = 0x06
    }

    /// <summary>
    ///     Enumeration provides a set of audio routes.
    /// </summary>
    public enum AudioRoutes : int
    {
        /// <summary>
        /// Unlike the other enums in this file, this one is int-backed.
        /// </summary>
        None = 0x00,
        Retransmit = 0x04
    }

    /// <summary>
    ///     Enumeration provides a set of modes to be controlled.
    /// </summary>
    public enum Modes : byte
    {
        Simplex = 0x00,
        Duplex = 0x02
    }

    /// <summary>
    ///     Enumeration provides a set of csq controls to be controlled.
    /// </summary>
    public enum CsqControls : byte
    {
        CsqDetect = 0x00,
        CsqIgnore = 0x01
    }

    /// <summary>
    ///     Enumeration provides a set of adcipgas to be controlled.
    /// </summary>
    public enum AdcPreampliferGains : byte
    {
        /// <summary>
        /// The stored codes run consecutively from 0xB8 to 0xBB, while the shown dB labels step
        /// unevenly: 0, 6, 12, 24.
        /// </summary>
        [StringValue("0")]
        dB_0 = 0xB8,

        [StringValue("6")]
        dB_6 = 0xB9,

        [StringValue("12")]
        dB_12 = 0xBA,

        [StringValue("24")]
        dB_24 = 0xBB,
    }
}
