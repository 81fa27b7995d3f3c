namespace GALVETIX.Map.Common.Tiles
{
    public enum TileImageSourceEnum : byte
    {
        None = 0,
        Web=1,
        DiskCache=2, //normal cache
        Offline = 3, //sqlite cache
        /// <summary>
        /// Values from here follow on implicitly from Offline, so MemoryCache is 4.
        /// </summary>
        MemoryCache, //in memory cache
        Updating,  //deleting and relodaing in forcefully mode
        WebUpdated,
    }
}
