namespace GALVETIX.Map.Common.Options
{
    public enum TileSourceEnum
    {
        /// <summary>
        /// UNDEFINED is the zero value, meaning no source chosen yet.
        /// </summary>
        UNDEFINED,
        OFFLINE,
        MAPNIK,
        CYCLE,
        TRANSPORT,
        LANDSCAPE,
        MAPQUEST,
        BING_ROAD,
        BING_AREA,
        BING_HYBRID,
        CUSTOM
    }
}
