/*
 * Builds a client for a CAI connection that reaches its target over an XCMP UDP connector and
 * fixes the remote device route at construction. Create returns null when the connector made from
 * ConnectOver is not of that kind.
 */
using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.DeviceConnectors.XnlXcmp;
using GALVETIX.Swift.Messages.XnlXcmp.Messages;

namespace GALVETIX.Swift.DeviceConnectors.Devices.Gob
{
  public class SwiftGobTrackerCaiClient : SwiftRoIpClient
  {
    private SwiftGobTrackerCaiClient(SwiftXcmpUdpConnector xcmp, SwiftIpRemoteConnection target) :
      base(xcmp, DeviceDataRate, short.MinValue)
    {
      // A target port of 0 means unset and is replaced by DefaultPort.
      DeviceRoute = new SwiftIpRemoteConnection(target.Address, target.Port != 0 ? target.Port : DefaultPort);
    }

    public static SwiftGobTrackerCaiClient Create( SwiftCaiConnection connection )
    {
      if (SwiftConnector.Create(connection.ConnectOver) is SwiftXcmpUdpConnector connector)
        return new SwiftGobTrackerCaiClient(connector, connection.Target);

      return null;
    }
  }
}
