/*
 * Updates firmware of the tracker reached as the radio's accessory peripheral over RNDIS. The base
 * client is told to route to the accessories device. The transfer client shares this client's XCMP
 * TCP connector and looks up the same accessory route when it opens. The transfer client is always
 * closed, and the reset follows only a successful update.
 */
using System;
using GALVETIX.Swift.Configurations.Firmware;
using GALVETIX.Swift.DeviceConnectors.Devices.Swift6.Transfer;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.DeviceConnectors.XnlXcmp;
using GALVETIX.Swift.Messages.XnlXcmp;

namespace GALVETIX.Swift.DeviceConnectors.Devices.Swift6
{
    public class Swift6TrackerRndisClient : SwiftRndisClient
    {
        #region Constructors

        public Swift6TrackerRndisClient(ref SwiftIpLocalConnection connection)
            : base(ref connection, Swift6.Swift6TrackerDevice.MaxMessageSize, Swift6.Swift6TrackerDevice.MaxTimeOut, XnlDeviceTypes.Accessories)
        {
        }
        #endregion

        #region Overriden members

        public override void UpdateFirmware(SwiftFirmware firmware, IProgress<SwiftProgressEventArgs> progress)
        {
            var device = new SwiftTransferV1RndisClient(XcmpConnector);

            try
            {
                if (device.Open())
                {
                    device.UpdateFirmware(firmware, progress);
                    
                }
                else
                {
                    // Also reached when the accessory route is not in the connector's map at open
                    // time.
                    throw new SwiftDeviceConnectorNotOpenedException("Cant connect to device", device);
                }
            }
            finally
            {
                device.Close();
            }

            SystemReset();
        }
        #endregion
    }
}
