/*
 * Option sets for the Nrf radio settings, each labelled by StringValue text. Members without a
 * number follow the previous one: _1MBPS is 0.
 */
#region Using Directives
#endregion

namespace GALVETIX.Swift.Configurations.Models.Nrf
{
    /// <summary>
    ///     
    /// </summary>
    public enum NrfAirDataRate : int
    {
        [StringValue("1 Mbps")]
        _1MBPS,

        [StringValue("2 Mbps")]
        _2MBPS = 8
    }

    /// <summary>
    ///     
    /// </summary>
    public enum NrfAddressFieldWidth : int
    {
        [StringValue("3 bytes")]
        _3 = 1,

        /// <summary>
        /// Has no explicit value, so _4 is 2 and _5 is 3, following _3 = 1.
        /// </summary>
        [StringValue("4 bytes")]
        _4,

        [StringValue("5 bytes")]
        _5
    }

    /// <summary>
    ///     
    /// </summary>
    public enum NrfTxPower : int
    {
        /// <summary>
        /// Values step by 2 from 0 to 6, and the text gives power in microwatts.
        /// </summary>
        [StringValue("20 µW")]
        _18dBm = 0,

        [StringValue("60 µW")]
        _12dBm = 2,

        [StringValue("250 µW")]
        _6dBm = 4,

        [StringValue("1000 µW")]
        _0dBm = 6,
    }

    /// <summary>
    ///     
    /// </summary>
    public enum NrfALnaGain : int
    {
        [StringValue("Low")]
        LCURR = 0,

        [StringValue("High")]
        HCURR = 1
    }
}
