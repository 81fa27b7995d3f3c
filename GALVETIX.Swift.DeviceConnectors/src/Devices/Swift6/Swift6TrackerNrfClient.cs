/*
 * Updates tracker firmware over an NRF link through a transfer-protocol client built on this
 * client's UDP connector. The transfer client is opened, runs the update, and is closed whether or
 * not it succeeded. The system reset runs only after a successful update.
 */
using System;
using GALVETIX.Swift.Configurations.Firmware;
using GALVETIX.Swift.DeviceConnectors.Devices.Swift6.Transfer;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.DeviceConnectors.XnlXcmp;

namespace GALVETIX.Swift.DeviceConnectors.Devices.Swift6
{
    public class Swift6TrackerNrfClient : SwiftXcmpNrfClient
    {
        #region  Private fields

        private readonly SwiftNrfConnection m_nrfIf;

        #endregion

        #region Constructors

        public Swift6TrackerNrfClient(ref SwiftNrfConnection nrfIf)
            : base(ref nrfIf, Swift6TrackerDevice.MaxMessageSize, Swift6TrackerDevice.MaxTimeOut)
        {
            // Assigned after the base constructor has run, so if the base wrote a different
            // connection back through the ref parameter, that connection is the one stored.
            m_nrfIf = nrfIf;
        }
        #endregion

        public override void UpdateFirmware(SwiftFirmware firmware, IProgress<SwiftProgressEventArgs> progress)
        {
            var device = new SwiftTransferV1NrfClient((SwiftXcmpUdpConnector)Connector, m_nrfIf);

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
    }
}
