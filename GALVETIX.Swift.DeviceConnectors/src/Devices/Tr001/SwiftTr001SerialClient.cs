using System;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;


namespace GALVETIX.Swift.DeviceConnectors.Devices.Tr001
{
    /// <summary>
    /// Represents a serial client for the Swift TR001 device.
    /// </summary>
    public class SwiftTr001SerialClient : SwiftSerialClient
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SwiftTr001SerialClient"/> class.
        /// </summary>
        /// <param name="connection">The serial connection.</param>
        /// <param name="deviceMaxMessageSize">Maximum size of device message.</param>
        /// <param name="deviceTimeout">The device timeout.</param>
        public SwiftTr001SerialClient(SwiftSerialConnection connection, 
            Int32 deviceMaxMessageSize, Int32 deviceTimeout) : base (connection, deviceMaxMessageSize, deviceTimeout)
        {
        }

        #region Public members

        /// <summary>
        /// Turns on the NAVIA boot mode.
        /// </summary>
        public void TurnOnNaviaBootMode()
        {
            // Each mode switch is a request that waits for the device reply, so a failure surfaces
            // to the caller.
            Request(new SwiftDeviceNaviaBootModeOnRequest());
        }

        /// <summary>
        /// Turns on the NAVIA transfer mode.
        /// </summary>
        public void TurnOnNaviaTransferMode()
        {
            Request(new SwiftDeviceNaviaTransferModeOnRequest());
        }

        /// <summary>
        /// Switches the device into GSM transfer mode through a request that waits for a reply.
        /// </summary>
        public void TurnOnGsmTransferMode()
        {
            Request(new SwiftDeviceGsmTransferModeOnRequest());
        }

        #endregion
    }
}
