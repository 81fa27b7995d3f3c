namespace GALVETIX.Map.Common.Tiles.Loading {
    /// <summary>
    /// Статус менеджера пакетной загрузки тайлов.
    /// </summary>
    public enum BulkDownloadsManagerStatusEnum {
        /// <summary>
        /// Zero makes Ready the default; reordering members renumbers the rest.
        /// </summary>
        Ready = 0,
        Progress,
        Stopped,
        Finished
    }

    public delegate void TileDownloadEventHandler( TileParametersBase tileParameters );
}
