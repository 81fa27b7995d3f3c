using System;

namespace GALVETIX.Swift.DeviceConnectors.Core
{
    /// <summary>
    /// The disconnecting event originated when the device has disconnected
    /// </summary>
	public class DeviceDisconnectedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceDisconnectedEventArgs"/> class.
        /// </summary>
        /// <param name="reason">The reason.</param>
		public DeviceDisconnectedEventArgs(CloseReason reason)
        {
            // The reason is set once here and is read-only afterwards.
            Reason = reason;
        }

        /// <summary>
        /// Gets the reason.
        /// </summary>
        /// <value>The reason.</value>
        public CloseReason Reason { get; }
    }
}
