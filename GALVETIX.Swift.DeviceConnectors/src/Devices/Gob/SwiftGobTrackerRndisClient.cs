/*
 * Builds an RNDIS client over an XCMP TCP connector that registers as an option board device and
 * reads the same external-memory window as the GSM client. Create fills in a default port first
 * and returns null for a non-TCP connector.
 */
using System;

using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.DeviceConnectors.XnlXcmp;
using GALVETIX.Swift.Messages.XnlXcmp;
using GALVETIX.Swift.Messages.XnlXcmp.Messages;
using GALVETIX.Swift.DeviceConnectors.Commands;
using GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.A200;

namespace GALVETIX.Swift.DeviceConnectors.Devices.Gob
{
  public class SwiftGobTrackerRndisClient : SwiftRndisClient
  {
    public SwiftGobTrackerRndisClient( SwiftXcmpTcpConnector connector )
      : base(connector, 512, 200, XnlDeviceTypes.OptionBoard)
    {

    }

    public override byte[] ReadExternalMemory( IProgress<SwiftProgressEventArgs> progress )
    {
      return SwiftExternalMemoryCommands.ReadExternalMemory( this, 0x10000u, 0x7E0000u, progress );
    }

    public static SwiftGobTrackerRndisClient Create(SwiftIpLocalConnection connection)
    {
      var port = connection.Port;
      // Port 0 means unset and becomes 8002, the LAN client's DefaultPort.
      if (port == 0)
      {
        port = SwiftIpGateLanClient.DefaultPort;
      }
      // A new connection object is built, so the caller's object keeps its port of 0.
      if (SwiftConnector.Create(new SwiftIpLocalConnection(connection.Address, port)) is SwiftXcmpTcpConnector xcmp )
        return new SwiftGobTrackerRndisClient(xcmp);
      return null;
    }
  }
}
