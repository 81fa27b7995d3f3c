/*
 * Parses an incoming remote control broadcast into the feature, its response status and the device
 * id it concerns. The constructor reads the fields once and exposes them through read-only
 * properties, and Dump appends them to the base dump. The field initializers give Monitor and
 * Success, but the constructor overwrites both every time.
 */
using System.Text;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Messages;

namespace GALVETIX.Swift.DeviceConnectors.XnlXcmp.Messages.XCMP.DeviceOperation
{
  public class RemoteControlBroadcastMessage: XcmpMessage
  {
    private RemoteControlResponceStatus m_controlStatus=RemoteControlResponceStatus.Success;
    private RemoteControlFeatures       m_controlFeature=RemoteControlFeatures.Monitor;
    private int m_deviceId;

    public RemoteControlBroadcastMessage(byte[] data) : base(data)
    {
      // Feature at 16, status at 17 and address type at 18; offset 19 is skipped and the address
      // value starts at 20.
      m_controlFeature = (RemoteControlFeatures ) data[16];
      m_controlStatus = (RemoteControlResponceStatus)data[17];
      XcmpAddressTypes addrType = (XcmpAddressTypes)data[18];
      int pos = 20;
      // A Mototrbo id is 24 bits, an MDC id 16 bits, other listed address types are read as 32
      // bits, and Local gives id 0. An unlisted type leaves the id at 0.
      switch (addrType)
      {
        case XcmpAddressTypes.Local:
          m_deviceId = 0;
          break;
        case XcmpAddressTypes.MototrboId:
          // For example bytes 00 30 39 at offset 20 give id 12345.
          m_deviceId = (int)SwiftFormatter.ReadBeUInt24(data, ref pos);
          break;
        case XcmpAddressTypes.MdcId:
          m_deviceId = SwiftFormatter.ReadBeUInt16(data, ref pos);
          break;
        case XcmpAddressTypes.IpV4Address:
        case XcmpAddressTypes.MotoRalnenexIpV6:
        case XcmpAddressTypes.E164:
        case XcmpAddressTypes.DSatPriDeviceId:
        case XcmpAddressTypes.PhoneNumber:
        case XcmpAddressTypes.Villa:
        case XcmpAddressTypes.Ani:
        case XcmpAddressTypes.Dtmf:
        case XcmpAddressTypes.QuikCallIi:
        case XcmpAddressTypes.DmrId:
        case XcmpAddressTypes.Select5:
        case XcmpAddressTypes.AccessCode:
          // The 32-bit value is cast to int, so a value of 0x80000000 or more becomes negative.
          m_deviceId = (int)SwiftFormatter.ReadBeUInt32(data, ref pos);
          break;
      }
    }

    public RemoteControlResponceStatus ControlStatus
    {
      get { return m_controlStatus; }
    }

    public RemoteControlFeatures ControlFeature
    {
      get { return m_controlFeature; }
    }

    public int DeviceId
    {
      get { return m_deviceId; }
    }

    #region Overrides of Object

    public override string Dump()
    {
      StringBuilder sb = new StringBuilder();
      sb.Append(base.Dump());
      sb.AppendLine("ControlFeature: " + m_controlFeature);
      sb.AppendLine("ControlStatus: " + m_controlStatus);
      sb.AppendLine("DeviceId: " + m_deviceId);
      return sb.ToString();
    }

    #endregion
  }
}
