namespace GALVETIX.Map.Common.Options
{
    /// <summary>
    /// How long a cached tile is used before it is downloaded again. Stored as its number;
    /// Period (2) is what a settings file without the value loads as.
    /// </summary>
    public enum TileOperabilityEnum
    {
        /// <summary>
        /// A cached tile is never downloaded again.
        /// </summary>
        Forever = 1,
        /// <summary>
        /// A cached tile older than MapOptions.ExpireTilesDays is downloaded again.
        /// </summary>
        Period = 2
    }
}
