namespace GALVETIX.MapCalibrator
{
    /// <summary>
    /// Represents a type of the calibration.
    /// </summary>
    public enum CalibrationType
    {
        /// <summary>
        /// Values are powers of two.
        /// </summary>
        _2Points = 1,
        _3Points = 2,
        _6Points = 4
    }
}
