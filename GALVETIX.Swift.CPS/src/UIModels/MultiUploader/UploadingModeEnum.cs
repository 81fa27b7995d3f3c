namespace GALVETIX.Swift.CPS.UIModels.MultiUploader
{
    /// <summary>
    /// Bulk upload state; Cancelling sits between InProcess and Stopped while a cancel completes.
    /// </summary>
    public enum UploadingModeEnum
    {
        /// <summary>
        /// Остановлено
        /// </summary>
        Stopped,

        /// <summary>
        /// Выполняется
        /// </summary>
        InProcess,

        /// <summary>
        /// Отменяется
        /// </summary>
        Cancelling
    }
}
