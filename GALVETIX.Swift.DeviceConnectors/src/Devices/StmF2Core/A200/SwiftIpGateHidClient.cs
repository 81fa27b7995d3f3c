/*
 * Gives a HID-connected device a client for firmware updates and FTP-style file operations. Each
 * call is forwarded, with this client as the first argument, to the shared V3 and FTP commands, so
 * the message size and timeout set in the constructor govern every exchange. The constructor is
 * internal, so Create is the entry point, and it yields null for a non-HID connector.
 */
using System;
using System.Collections.Generic;
using System.IO;

using GALVETIX.Swift.Configurations.Firmware;
using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.DeviceConnectors.Commands;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.Messages.SwiftV2.Messages.FileSystem;

namespace GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.A200
{
  public class SwiftIpGateHidClient : SwiftClient
  {
    internal SwiftIpGateHidClient(SwiftHidConnector connector)
      : base(connector)
    {
      // These are the same message size and timeout that the LAN client sets.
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

    /// <summary>
    /// The two list overloads differ only in output: one returns the entries, and the other writes
    /// the listing into the given stream.
    /// </summary>
    public override List<SwiftFileInfo> FtpListOperation(string pathname)
    {
        return SwiftFtpCommands.FtpListOperation(this, pathname);
    }

    public override void FtpListOperation(Stream stream, string pathname)
    {
      SwiftFtpCommands.FtpListOperation(this, stream, pathname);
    }

    /// <summary>
    /// Retrieve and store each come in a byte-array form with progress reporting and a stream form
    /// without it.
    /// </summary>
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

    public static SwiftIpGateHidClient Create(SwiftHidConnection connection)
    {
      // The as cast turns a connector of any other type into null.
      var hid = SwiftConnector.Create(connection) as SwiftHidConnector;
      return hid == null ? null : new SwiftIpGateHidClient(hid);
    }
  }
}
