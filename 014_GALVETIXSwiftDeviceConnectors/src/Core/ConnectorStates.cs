namespace GALVETIX.Swift.DeviceConnectors.Core
{
    /// <summary>
    /// Closed is 0, so a default value means the connector is closed.
    /// </summary>
    public enum ConnectorStates
    {
        Closed,
        Opening,
        Opened
    }
}
