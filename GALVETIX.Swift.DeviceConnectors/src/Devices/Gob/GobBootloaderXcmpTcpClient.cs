/*
 * Builds the device info for an optional board in bootloader mode. The instance GetDeviceInfo
 * first loads the board's firmware and hardware version strings, then hands them to the static
 * GetDeviceInfo. That method finds the route to the bootloader, opens a BootLoader data session,
 * sends one app-type query and blocks until the callback signals a reply or the timeout passes.
 * The session is always closed afterwards.
 */
using System.Threading;

using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.Configurations.Annotations;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.DeviceConnectors.XnlXcmp;
using GALVETIX.Swift.Messages.GobBootloader;
using GALVETIX.Swift.Messages.XnlXcmp;
using GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP;
using GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.Data;

namespace GALVETIX.Swift.DeviceConnectors.Devices.Gob
{
  internal class GobBootloaderXcmpTcpClient : SwiftGobXcmpTcpClient
  {
    public GobBootloaderXcmpTcpClient(ref SwiftXnlTcpConnection connection, int maxMessageSize, int timeout)
      : base(ref connection, maxMessageSize, timeout)
    {
    }

    [NotNull]
    public override SwiftDeviceInfo GetDeviceInfo()
    {
      // These two calls must come before the ObFwVersion and ObHwVersion reads below, which use
      // the values they load.
      GetObFwVersion();
      GetObHwVersion();

      SwiftDeviceInfo deviceInfo = GetDeviceInfo(this, ObFwVersion, ObHwVersion);
      deviceInfo.AdditionalInfo.Add(ObFwVersion);
      deviceInfo.AdditionalInfo.Add(ObHwVersion);
      return deviceInfo;
    }

    [NotNull]
    internal static SwiftDeviceInfo GetDeviceInfo(SwiftObXcmpTcpClient client, string fwString, string hwString)
    {
      // The version string is parsed before the route lookup, so this happens before any session
      // is opened.
      SwiftVersion firmwareVersion = SwiftVersion.Parse(fwString);

      // get route to the optional board bootloader
      SwiftXnlEndPoint route = client.XcmpConnector.GetRoute(XnlDeviceTypes.XnlDeviceTypeObBootLdr);
      if (route == null)
      {
        throw new SwiftDeviceConnectorException("Optional board was not found", client);
      }

      GobBootloaderAppTypeResponceMessage reply = null;
      var replyReceived = new AutoResetEvent(false);

      int sessionId = client.XcmpConnector.DataSessionStart(
        DataProtocol.BootLoader,
        XcmpAddressTypes.Hid,
        new XcmpDataSession(route, (replyId, bytes) =>
        {
          // The cast gives null for any other message type. The event is still set, so the wait
          // succeeds, but the null reply is then treated as a timeout.
          reply = GobBootloaderMessage.CreateMessage(bytes) as GobBootloaderAppTypeResponceMessage;
          replyReceived.Set();
        }));

      try
      {
        var query = new GobBootloaderQueryAppTypeMessage();
        client.XcmpConnector.DataSessionSend((byte)sessionId, query.Render());

        // The reply is only checked for being present; none of its contents go into the returned
        // info.
        if (!replyReceived.WaitOne(client.TimeOut) || reply == null)
        {
          throw new SwiftDeviceRequestTimeOutException(query, client);
        }

        // The UID is fixed at 24832 and the serial number is empty, whatever the board sends.
        return new SwiftDeviceInfo
        {
          FirmwareId = firmwareVersion,
          DeviceUid = (SwiftDeviceID)24832,
          SerialNumber = new byte[0]
        };
      }
      finally
      {
        // The session is ended after success or timeout unless DataSessionStart returned -1.
        if (sessionId != -1)
        {
          client.XcmpConnector.DataSessionEnd((byte)sessionId);
        }
      }
    }
  }
}
