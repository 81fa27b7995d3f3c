/*
 * Version-specific tracker device classes, each with its minimum firmware version. One reports
 * firmware-update support by returning itself. The other builds an NRF TCP XCMP client with the
 * device's message size and a fixed timeout of 200.
 */
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.DeviceConnectors.Helpers.Catalog;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;

namespace GALVETIX.Swift.DeviceConnectors.Devices.Swift7
{
    public class Swift7TrackerDeviceV030006 : Swift7TrackerDevice
    {
        internal static readonly SwiftVersion MinimumFirmwareVer = new SwiftVersion(3, 0, 6);

        #region ISwiftDevice Members

        public override IFwUpdateSwiftClient SupportFirmwareUpdate
        {
            // Returning this means the device itself serves as the firmware-update client.
            get { return this; }
        }

        #endregion
    }

    public class Swift7TrackerDeviceV03000F : Swift7TrackerDeviceV03000A
    {
        #region Constructors

        internal static readonly SwiftVersion MinimumFirmwareVer = new SwiftVersion(3, 0, 15);

        #endregion

        #region SwiftDevice overriden methods

        protected override SwiftClient GetClient(ref SwiftNrfTcpConnection connection)
        {
            return new SwiftNrfXcmpTcpClient(ref connection, MaxMessageSize, 200);
        }


        #endregion


    }
}
