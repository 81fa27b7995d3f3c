/*
 * Builds a remote-control client for an NRF connection over an XCMP UDP connector and hands
 * firmware updates to the shared V3 device commands. Create returns null when the connector made
 * from ConnectOver is not XCMP UDP.
 */
using System;
using System.IO;
using System.Net;

using GALVETIX.Swift.Configurations.Firmware;
using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.DeviceConnectors.Commands;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.DeviceConnectors.XnlXcmp;
using GALVETIX.Swift.Messages.SwiftV2.Messages.FileSystem;

namespace GALVETIX.Swift.DeviceConnectors.Devices.NrfRemote
{
  public class SwiftNrfRemoteControlClient : SwiftRemoteClient
  {
    protected SwiftNrfRemoteControlClient (SwiftXcmpUdpConnector connector, SwiftNrfConnection nrfIf ) 
      : base(connector)
    {
      MaxMessageSize = 512;
      long connectorTimeOut = Connector.TimeOut;
      // Connector is read after the base constructor has stored it. The timeout is raised to at
      // least 200, so a connector timeout of 50 gives 200 and one of 3000 stays 3000.
      TimeOut = (int)Math.Max(connectorTimeOut, 200);
      DeviceRoute = new SwiftIpRemoteConnection(IPAddress.Any, 44004);
    }

    public override void UpdateFirmware ( SwiftFirmware firmware, IProgress<SwiftProgressEventArgs> progress )
    {
      SwiftV3DeviceCommands.UpdateFirmware(this, firmware, progress);
    }

    public static SwiftNrfRemoteControlClient Create ( SwiftNrfConnection connection  )
    {
      if (SwiftConnector.Create(connection.ConnectOver) is SwiftXcmpUdpConnector xcmp)
        return new SwiftNrfRemoteControlClient(xcmp, connection );
      return null;
    }
  }
}
