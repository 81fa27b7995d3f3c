/*
 * Provides the HID client for the microphone connector device. It sets a 500 timeout and a
 * message-size cap on a SwiftHidConnector, hands firmware updates to SwiftV3DeviceCommands with
 * this client as the channel, and offers a static factory that builds the connector from a HID
 * connection.
 */
using System;
using GALVETIX.Swift.Configurations.Firmware;
using GALVETIX.Swift.DeviceConnectors.Commands;
using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;

namespace GALVETIX.Swift.DeviceConnectors.Devices.MicConnector
{
	public class SwiftMicConnectorHidClient : SwiftClient
	{
		public SwiftMicConnectorHidClient(SwiftHidConnector connector)
            : base(connector)
        {
            TimeOut = 500;
            // Caps the size of one message on this HID link and so limits the payload of each
            // request; 508 as the microphone connector device gives its HID client.
            MaxMessageSize = 508;
        }

	    #region Public Methods

        public override void UpdateFirmware(SwiftFirmware firmware, IProgress<SwiftProgressEventArgs> progress)
        {
            if (firmware == null)
            {
                throw new ArgumentNullException("firmware");
            }

            SwiftV3DeviceCommands.UpdateFirmware(this, firmware, progress);
        }
		
		#endregion
		    
        #region External


        public static SwiftMicConnectorHidClient Create(SwiftHidConnection connection)
        {
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }
            var connector = SwiftConnector.Create(connection) as SwiftHidConnector;
            // Returns null instead of throwing when SwiftConnector.Create does not yield a HID
            // connector, so callers must check the result.
            return connector == null ? null : new SwiftMicConnectorHidClient(connector);
        }

        #endregion
    }
}
