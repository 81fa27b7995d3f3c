namespace GALVETIX.Common.Enums
{
    /// <summary>
    /// The unit system the user chose for distances and speeds.
    /// </summary>
    public enum EnumMeasurementSystem
    {
        Metric = 0,
        US,
        Nautical_Metric,
        Nautical_US
    }
}
