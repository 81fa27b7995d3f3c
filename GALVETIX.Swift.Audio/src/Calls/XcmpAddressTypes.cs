namespace GALVETIX.Swift.Audio.Calls
{
    /// <summary>
    /// Targeted and source address types for XCMP.
    /// </summary>
    /// <remarks>From Moto xml</remarks>
    public enum XcmpAddressTypes : byte
    {
        Local = 0x00,
        MototrboId = 0x01,
        IpV4Address = 0x02,
        MdcId = 0x05,
        PhoneNumber = 0x07,
        QuikCallIi = 0x0B,
        Select5 = 0x0D,
        AccessCode = 0x0E
    }
}
