namespace GALVETIX.MapCalibrator
{
    /// <summary>
    /// Program settings: the coordinate format the coordinates dialog opens with.
    /// </summary>
    internal static class Settings
    {
        public static DefaultGeo DefaultGeo { get; set; } = DefaultGeo.DD;
    }
}
