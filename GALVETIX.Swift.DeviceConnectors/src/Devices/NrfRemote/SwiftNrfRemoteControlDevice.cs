using System;
using GALVETIX.Swift.Configurations;
using GALVETIX.Swift.Configurations.Firmware;
using GALVETIX.Swift.DeviceConnectors.Commands;
using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.Helpers;
using GALVETIX.Swift.DeviceConnectors.Objects;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.Messages;


namespace GALVETIX.Swift.DeviceConnectors.Devices.NrfRemote
{
    /// <summary>
    /// Represents SWIFT NRF remote control device.
    /// </summary>
    public class SwiftNrfRemoteControlDevice : SwiftDevice, IFwUpdateSwiftClient, ISwiftCommonOperations
    {

        #region Constants

        /// <summary>
        /// Maximum message size passed to both the serial and TCP XCMP clients created for this
        /// device.
        /// </summary>
        public const int MaxMessageSize = 256; 
        /// <summary>
        /// Device reply on 'copy file to lan controller' request after following time. [ms]
        /// </summary>
        public const int MaxTimeOut = 200;
        /// <summary>
        /// UDP port of the NRF remote; the EL raw client also accepts datagrams arriving from this
        /// port.
        /// </summary>
        public const UInt16 DefaultNrfPort = 44004;

        #endregion
        #region Overriden methods

        /// <summary>
        /// Creates and returns swift client instance for support current device.
        /// </summary>
        /// <param name="connection">Reference to Swift Nrf Serial Port Connection instance which client uses.</param>
        /// <returns>New swift client instance.</returns>
        protected override SwiftClient GetClient(ref SwiftNrfConnection connection)
        {
            // The connection is passed by ref, so the client may replace the caller's connection
            // instance.
            return new SwiftXcmpNrfClient(ref connection, MaxMessageSize, MaxTimeOut);
        }

        /// <summary>
        /// TCP variant; it uses the same message size and timeout as the serial NRF client.
        /// </summary>
        protected override SwiftClient GetClient(ref SwiftNrfTcpConnection connection)
        {
            return new SwiftNrfXcmpTcpClient(ref connection, MaxMessageSize, MaxTimeOut);
        }
      
        /// <summary>
        /// Gets all device interfaces.
        /// </summary>
        /// <returns></returns>
        public override Type[] GetInterfaces()
        {
            // Only the serial NRF connection type is advertised here, although a TCP client
            // factory also exists.
            return new[] { typeof(SwiftNrfConnection) };
        }

        /// <summary>
        /// Device info is read before the V2 update so the client works with current device data
        /// during the transfer.
        /// </summary>
        public override void UpdateFirmware(SwiftFirmware firmware, SwiftProgress progress)
        {
            // Rejects an unsupported image before any traffic is sent to the device.
            ThrowIfUnsupportedFirmware(firmware, true);
            Client.GetDeviceInfo();
            Client.UpdateFirmwareV2(firmware, this, progress);
        }
  
        #endregion
    }
}
