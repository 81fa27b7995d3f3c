namespace GALVETIX.Swift.DeviceConnectors.DeviceWatcher
{
    /// <summary>
    /// Devices Windows Event Source.
    /// </summary>
    public enum DeviceChangedEventTypes
    {
        /// <summary>
        /// No Windows event triggered.
        /// </summary>
        None,
        /// <summary>
        /// Device USB configuration is changed. The device with the same UID is detendted but with configuration changed.
        /// </summary>
        ConfigurationChanged,
        /// <summary>
        /// Device USB cable is connected. New device with new UID is detected.
        /// </summary>
        DeviceArrival,
        /// <summary>
        /// Device USB cable is unplugged. Device is gone.
        /// </summary>
        DeviceRemoval,
        /// <summary>
        /// New device with the same UID is detected, but on the new USB port.
        /// </summary>
        Docking
    }
}
