namespace GALVETIX.Map.Common.Options
{
    /// <summary>
    /// Tile sources that share one access key; Unknown holds the key of every source outside the
    /// named groups.
    /// </summary>
    public enum TileSourceGroupEnum
    {
        Unknown,
        Google,
        Bing,
        Thunderforest,
        Baidu,
        Yandex
    }
}
