namespace GALVETIX.Common.Enums
{
    /// <summary>
    /// Speed units; ConvertValueToSI converts between them through metres per second.
    /// </summary>
    public enum EnumSpeed
    {
        meter_sec = 0,
        km_hour,
        MPH,
        knot,
        foot_sec
    }
}
