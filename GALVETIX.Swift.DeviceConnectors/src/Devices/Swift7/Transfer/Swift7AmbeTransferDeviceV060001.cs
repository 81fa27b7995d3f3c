using GALVETIX.Swift.DeviceConnectors.Objects;

namespace GALVETIX.Swift.DeviceConnectors.Devices.Swift7.Transfer
{
    /// <summary>
    /// Swift™ 7K PLUS Device ST002 AMBE Audio
    /// </summary>
    public class Swift7AmbeTransferDeviceV060001 : Swift7AmbeTransferDevice
    {
        /// <summary>
        /// Configuration commands not supported in 6.0.001
        /// </summary>
        public override SwiftMemberInfo SupportConfiguration
        {
            // Returns null, overriding the parent's value, so firmware 6 devices offer no
            // configuration.
            get { return null; }
        }
    }
}
