/*
 * Swift7 transfer device variant for firmware 3.0.6 and later that offers firmware update on every
 * connection, not only the local IP one.
 */
using System.Net.NetworkInformation;
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.DeviceConnectors.CommonUtils;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.Messages.Swift.Messages.Configurations;

namespace GALVETIX.Swift.DeviceConnectors.Devices.Swift7
{
    public class Swift7TransferDeviceV030006 : Swift7TransferDevice
    {
        internal new static readonly SwiftVersion MinimumFirmwareVer = new SwiftVersion(3, 0, 6);
        public override IFwUpdateSwiftClient SupportFirmwareUpdate => this;
    }
}
