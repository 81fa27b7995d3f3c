namespace GALVETIX.Map.Common.Tiles
{
    public enum TileImageDownloadStatusEnum : byte
    {
        /// <summary>
        /// 默认值
        /// </summary>
        Pending,
        /// <summary>
        /// 终止下载条件： 文件已存在！ SERVER ERROR！
        /// </summary>
        Terminated, 
        /// <summary>
        /// Kept as a byte-sized enum to store compactly per tile.
        /// </summary>
        Busy, 
        Done
    }
}
