namespace GALVETIX.Swift.DeviceConnectors.Core
{
    /// <summary>
    /// Closed is 0, so a default value means the connector is closed.
    /// </summary>
    public enum ConnectorStates
    {
        Closed,
        Opening,
        Opened,

        /// <summary>
        /// The names the connectors set while opening and once open.
        /// </summary>
        Connecting = Opening,
        Working = Opened
    }
}
