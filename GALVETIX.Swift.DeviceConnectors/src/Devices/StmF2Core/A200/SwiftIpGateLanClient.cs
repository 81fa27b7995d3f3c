/*
 * Gives a LAN-connected device the same firmware and FTP-style operations as its HID counterpart,
 * each forwarded with this client to the shared commands over an XCMP UDP connector. TestAvailable
 * is a static probe that needs no client. It pings the address and, only if the ping succeeds,
 * sends a small UDP datagram to the endpoint to judge whether the port answers. Create fills in
 * DefaultPort for a port of 0 before building the connector.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;

using GALVETIX.Swift.Configurations.Firmware;
using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.DeviceConnectors.Commands;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.DeviceConnectors.XnlXcmp;
using GALVETIX.Swift.Messages.SwiftV2.Messages.FileSystem;

namespace GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.A200
{
  public class SwiftIpGateLanClient : SwiftClient
  {
    /// <summary>
    /// The RNDIS client also uses this as its fallback port.
    /// </summary>
    public const ushort DefaultPort = 8002;

    public SwiftIpGateLanClient(SwiftXcmpUdpConnector connecotr) 
      : base(connecotr)
    {
      MaxMessageSize = 1028;
      TimeOut = 1500;
    }

    public override void UpdateFirmware(SwiftFirmware firmware, IProgress<SwiftProgressEventArgs> progress)
    {
      SwiftV3DeviceCommands.UpdateFirmware(this, firmware, progress);
    }

    public override void FtpDelete(string pathname)
    {
      SwiftFtpCommands.FtpDelete(this, pathname);
    }

    public override void FtpRemoveDir(string pathname)
    {
      SwiftFtpCommands.FtpRemoveDir(this, pathname);
    }

    public override List<SwiftFileInfo> FtpListOperation(string pathname)
    {
      return SwiftFtpCommands.FtpListOperation(this, pathname);
    }

    public override void FtpListOperation(Stream stream, string pathname)
    {
      SwiftFtpCommands.FtpListOperation(this, stream, pathname);
    }

    public override byte[] FtpRetrieveOperation(string pathname, IProgress<SwiftProgressEventArgs> progress)
    {
      return SwiftFtpCommands.FtpRetrieveOperation(this, pathname, progress);
    }

    public override void FtpRetrieveOperation(Stream stream, string pathname)
    {
      SwiftFtpCommands.FtpRetrieveOperation(this, stream, pathname);
    }

    public override void FtpStoreOperation(string pathname, byte[] payload, IProgress<SwiftProgressEventArgs> progress)
    {
      SwiftFtpCommands.FtpStoreOperation(this, pathname, payload, progress);
    }

    public override void FtpStoreOperation(Stream stream, string pathname)
    {
      SwiftFtpCommands.FtpStoreOperation(this, stream, pathname);
    }

    public static IPStatus TestAvailable(SwiftIpRemoteConnection connection)
    {
      using (var ping = new Ping())
      {
        // Exceptions thrown by Ping.Send are not caught here and reach the caller.
        var reply = ping.Send(connection.Address);
        if (reply != null)
        {
          if (reply.Status == IPStatus.Success)
          {
            // Four zero bytes are enough, because only the send and the reaction to it matter.
            var buf = new byte[4];
            using (var socket = new Socket(SocketType.Dgram, ProtocolType.Udp))
            {
              try
              {
                // Receive waits at most one second for an answer.
                socket.ReceiveTimeout = 1000;
                socket.Bind(new IPEndPoint(IPAddress.Any, 0));
                // Connecting fixes the remote endpoint, so Send and Receive need no address.
                socket.Connect(connection.EndPoint);
                if (socket.Send(buf) == buf.Length)
                {
                  // Any datagram that comes back, up to 65535 bytes, counts as the port being
                  // open.
                  socket.Receive(new byte[ushort.MaxValue]);
                  return IPStatus.Success;
                }
                return IPStatus.Unknown;
              }
              catch (SocketException x)
              {
                // A timeout means nothing came back and no error was reported, so the port is
                // presumed open. Any other socket error maps to DestinationPortUnreachable.
                if (x.SocketErrorCode == SocketError.TimedOut)
                {
                  return IPStatus.Success;
                }
                return IPStatus.DestinationPortUnreachable;
              }
              catch (Exception)
              {
                return IPStatus.DestinationPortUnreachable;
              }
            }
          }
          // A failed ping status, for example TimedOut, is returned unchanged without trying UDP.
          return reply.Status;
        }
      }
      return IPStatus.Unknown;
    }

    /// <summary>
    /// Unlike the other factories, this one throws on a null connection instead of returning null.
    /// </summary>
    public static SwiftIpGateLanClient Create(SwiftIpRemoteConnection connection)
    {
      if( connection == null )
      {
        throw new ArgumentNullException("connection");
      }
      var port = connection.Port;
      if (port == 0)
      {
        port = DefaultPort;
      }
      // The rebuilt connection carries the defaulted port, and the caller's object is left
      // unchanged.
      var xcmp = SwiftConnector.Create(new SwiftIpRemoteConnection(connection.Address, port)) as SwiftXcmpUdpConnector;
      return xcmp == null ? null : new SwiftIpGateLanClient(xcmp);
    }
  }
}
