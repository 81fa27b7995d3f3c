namespace GALVETIX.Common.Enums
{
    /// <summary>
    /// Length units; ConvertValueToSI converts between them through the metre.
    /// </summary>
    public enum EnumLength
    {
        Metre = 0,
        Millimetre,
        Centimetre,
        Decimetre,
        Kilometre,
        Inch,
        Foot,
        Yard,
        StatuteMile,
        NauticalMile,
        NauticalCable
    }
}
