using GALVETIX.Swift.DeviceConnectors.Objects;

namespace GALVETIX.Swift.DeviceConnectors.Devices.Swift7.Transfer
{
    /// <summary>
    /// Configuration commands not supported in 6.0.001
    /// </summary>
    public class Swift7TransferDeviceV060001 : Swift7TransferDeviceV030008
    {
        /// <summary>
        /// Configuration commands not supported in 6.0.001
        /// </summary>
        public override SwiftMemberInfo SupportConfiguration
        {
            // Returns null, overriding the value it would otherwise inherit, so no configuration
            // is offered.
            get { return null; }
        }
    }
}
