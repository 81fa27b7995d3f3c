namespace GALVETIX.Swift.DeviceConnectors
{
    /// <summary>
    /// This enumeration describes the errors of the issued commands.
    /// </summary>
    public enum ConnectorErrors
    {
        /// <summary>
        /// This error means that a connector device could not open because of the
        /// device or connector failure.
        /// </summary>
        CantOpen,

        /// <summary>
        /// The issued command has exceeded a preset timeout value.
        /// </summary>
        TimeOut,

        /// <summary>
        /// TThe problem occurred in the issued command. In this case you should
        /// read an expanded error information about this exception.
        /// </summary>
        Exception,

        /// <summary>
        /// The issued command is disposing.
        /// </summary>
        Disposed,

        /// <summary>
        /// The operation was completed successfully,
        /// without any problem.
        /// </summary>
        None
    }
}
