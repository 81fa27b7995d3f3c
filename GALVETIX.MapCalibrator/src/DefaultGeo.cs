namespace GALVETIX.MapCalibrator
{
    /// <summary>
    /// Represents the default format of geographic coordinates.
    /// </summary>
    internal enum DefaultGeo
    {
        /// <summary>
        /// Decimal degrees or degree-minute-second input.
        /// </summary>
        DD = 0,
        DMS = 1
    }
}
