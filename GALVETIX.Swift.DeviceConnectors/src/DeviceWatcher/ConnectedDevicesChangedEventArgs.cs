using System;

namespace GALVETIX.Swift.DeviceConnectors.DeviceWatcher
{
    /// <summary>
    /// Provides data for an event that notifies the connected device information when modified.
    /// </summary>
    public class ConnectedDevicesChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Returns the Event Type.
        /// </summary>
        public DeviceChangedEventTypes EventType { get; private set; }

        /// <summary>
        /// Returns the Device are gone or arrival event.
        /// </summary>
        public ConnectedDeviceInfo Interface { get; private set; }        

        /// <summary>
        /// Initializes class of the <see cref="ConnectedDevicesChangedEventArgs" />.
        /// </summary>
        /// <param name="eventType">The device changed event type.</param>
        /// <param name="connectedDevice">The device individual data.</param>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="connectedDevice"/> is null.
        /// </exception>
        internal ConnectedDevicesChangedEventArgs(DeviceChangedEventTypes eventType, ConnectedDeviceInfo connectedDevice)
        {
            // The event always carries a device, so handlers can read Interface without a null
            // check.
            if (connectedDevice == null) throw new ArgumentNullException("connectedDevice");
            
            EventType = eventType;
            Interface = connectedDevice;
        }

        /// <summary>
        /// Provide information about the specified object in string format.
        /// </summary>
        /// <returns>The device event type.</returns>
        public override string ToString()
        {
            // Example: "Device DeviceArrival: " followed by the ConnectedDeviceInfo text.
            return ("Device " + EventType + ": " + Interface);
        }
    }
}
