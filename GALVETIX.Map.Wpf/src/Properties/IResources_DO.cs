namespace GALVETIX.Map.Wpf.Properties
{
    /// <summary>
    /// The texts of this library as the binding source <see cref="Resources.Instance"/> offers them;
    /// the XAML binding extensions name these properties.
    /// </summary>
    public interface IResources_DO
    {
        string txtCancel { get; }
        string txtRequestMapTileColon { get; }
        string txtThunderforestAPIKeysColon { get; }
        string txtBaiduAPIKeysColon { get; }
        string txtGoogleAPIKeysColon { get; }
        string txtYandexAPIKeysColon { get; }
        string txtBingMapsKeysColon { get; }
        string txt_days { get; }
        string txtMapConfiguration { get; }
        string txt_Test { get; }
        string txtBulkLoad_ButtonClose { get; }
        string txtBulkLoad_ButtonStart { get; }
        string txtBulkLoad_ButtonStop { get; }
        string txtBulkLoad_ExpireTilesDays { get; }
        string txtBulkLoad_Progress { get; }
        string txtBulkLoad_RedownloadAllTiles { get; }
        string txtBulkLoad_Region { get; }
        string txtBulkLoad_ReportText { get; }
        string txtBulkLoad_ShowPreview { get; }
        string txtBulkLoad_ShowProgress { get; }
        string txtBulkLoad_StopDownloading { get; }
        string txtBulkLoad_Title { get; }
        string txtBulkLoad_Zoom { get; }
        string txtDownloadProcessAlreadyRunning { get; }
        string txtOfflineMapDoesNotSupportDownloading { get; }
        string txtIllegalSymbilsInFolderName_VVV { get; }
        string txtTooLongDirectoryName { get; }
        string txtCannotCreateDirectory { get; }
        string txtBulkLoad_Failed { get; }
        string txtBulkLoad_InLocalCache { get; }
        string txtBulkLoad_LoadedFromWeb { get; }
        string txtBulkLoad_LoadedLevel { get; }
        string txtBulkLoad_Status { get; }
        string txtBulkLoad_TilesToDownload { get; }
        string txtBulkLoad_UpdatedFromWeb { get; }
        string txtBulkLoad_ZoomLevel { get; }
    }
}
