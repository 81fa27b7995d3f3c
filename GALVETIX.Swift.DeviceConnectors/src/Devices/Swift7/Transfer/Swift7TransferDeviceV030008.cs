using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.DeviceConnectors.Commands;

namespace GALVETIX.Swift.DeviceConnectors.Devices.Swift7.Transfer
{
    /// <summary>
    /// ST002 with firmware 3.0.8 or later
    /// </summary>
    public class Swift7TransferDeviceV030008 : Swift7TransferDevice
    {
        /// <summary>
        /// Minimum version firmware
        /// </summary>
        internal static readonly SwiftVersion MinimumFirmwareVer = new SwiftVersion(3, 0, 8);

        /// <summary>
        /// Firmware Update from file supported
        /// </summary>
        public sealed override IFwUpdateSwiftClient SupportFirmwareUpdate
        {
            // Sealed and always this, so firmware update is offered on any connection type, unlike
            // the parent, which offers it only over XNL TCP.
            get { return this; }
        }
    }
}
