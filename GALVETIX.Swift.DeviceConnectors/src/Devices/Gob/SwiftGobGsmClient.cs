/*
 * Builds a client for a GSM connection that works only over a UDP connector and reads one fixed
 * external-memory window through the shared external-memory commands. The constructor is private,
 * so Create is the only way to get one.
 */
using System;

using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.DeviceConnectors.Commands;

namespace GALVETIX.Swift.DeviceConnectors.Devices.Gob
{
  public class SwiftGobGsmClient : SwiftGsmClient
  {
    private SwiftGobGsmClient(SwiftUdpConnector connector, SwiftGsmConnection gsmIf) :
      base(connector, gsmIf, 512)
    {
    }

    public override byte[] ReadExternalMemory( IProgress<SwiftProgressEventArgs> progress )
    {
      return SwiftExternalMemoryCommands.ReadExternalMemory( this, 0x10000u, 0x7E0000u, progress );
    }

    public static SwiftGobGsmClient Create(SwiftGsmConnection connection)
    {
      // Any other connector kind yields null rather than an exception.
      if (SwiftConnector.Create(connection) is SwiftUdpConnector connector)
        return new SwiftGobGsmClient(connector, connection);
      return null;

    }
  }
}
