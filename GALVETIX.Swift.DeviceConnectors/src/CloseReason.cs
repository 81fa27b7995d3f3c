namespace GALVETIX.Swift.DeviceConnectors
{
    /// <summary>
    /// Describes a reason of closing connector
    /// </summary>
    public enum CloseReason
    {
        /// <summary>
        /// Closing reason is unknown
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Device was removed
        /// </summary>
        DeviceRemoved = 1,

        /// <summary>
        /// Closed because of internal error
        /// </summary>
        InternalError = 2,

        /// <summary>
        /// Closed because rx buffer is empty
        /// </summary>
        RxThreadTreminated = 3,

        /// <summary>
        /// Closed because of timeout operation expired
        /// </summary>
        TimeOut = 4,
        /// <summary>
        /// These three values have no descriptions; their meaning comes from where they are raised.
        /// </summary>
        NoSubscribers = 5,
        Disposed = 6,
        ForcedDisposing = 7,

        /// <summary>
        /// Failure reason condition is ignored 
        /// </summary>
        IgnoreErrors = 8
    }
}
