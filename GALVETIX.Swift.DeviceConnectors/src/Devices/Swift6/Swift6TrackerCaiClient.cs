/*
 * Updates tracker firmware over a CAI link by handing the work to a transfer-protocol client built
 * on this client's UDP connector and device route. The transfer client is opened, runs the update
 * with the caller's progress reporter, and is closed in every case. This client sends its own
 * system reset only after a successful update.
 */
using System;
using GALVETIX.Swift.Configurations.Firmware;
using GALVETIX.Swift.DeviceConnectors.Devices.Swift6.Transfer;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.DeviceConnectors.XnlXcmp;

// ReSharper disable once CheckNamespace
namespace GALVETIX.Swift.DeviceConnectors.Devices.Swift6
{
    public class Swift6TrackerCaiClient : SwiftRoIpClient
    {
        #region Constructors

        public Swift6TrackerCaiClient(ref SwiftCaiConnection connection)
            : base(ref connection, Swift6TrackerDevice.MaxMessageSize, Swift6TrackerDevice.MaxTimeOut)
        {
        }
        #endregion

        #region Overriden members

        public override void UpdateFirmware(SwiftFirmware firmware, IProgress<SwiftProgressEventArgs> progress)
        {
            // The casts throw if the connector or the route is of another type.
            var device = new SwiftTransferV1CaiClient((SwiftXcmpUdpConnector)Connector, (SwiftIpRemoteConnection)DeviceRoute);

            try
            {
                if (device.Open())
                {
                    device.UpdateFirmware(firmware, progress);
                }
                else
                {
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
