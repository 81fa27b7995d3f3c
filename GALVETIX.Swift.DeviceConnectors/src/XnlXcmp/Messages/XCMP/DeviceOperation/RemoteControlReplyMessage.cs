/*
 * Parses the reply to a remote control request. When the result code is OK it reads the control
 * status, feature, operation and addressed device id. Otherwise all four keep their defaults and
 * Dump shows only the base dump.
 */
using System.Text;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Messages;

namespace GALVETIX.Swift.DeviceConnectors.XnlXcmp.Messages.XCMP.DeviceOperation
{
  public class RemoteControlReplyMessage: XcmpReplyMessage
  {
    public RemoteControlStatus ControlStatus { get; }
    public RemoteControlFeatures ControlFeature { get; }
    public RemoteControlOperations ControlOperation { get; }
    public int DeviceId { get; }

    public RemoteControlReplyMessage(byte[] data):base(data)
    {
      if (ResultCode == MessageResultCodes.OK)
      {
        // Status at 17, feature at 18, operation at 19 and address type at 20, one byte later than
        // in the request and broadcast.
        ControlStatus = (RemoteControlStatus)data[17];
        ControlFeature = (RemoteControlFeatures) data[18];
        ControlOperation = (RemoteControlOperations) data[19];

        XcmpAddressTypes addrType = (XcmpAddressTypes)data[20];
        // The address is read starting at offset 22, after the type byte and the size byte.
        int pos = 22;
        // Local gives 0 and MototrboId reads three bytes. Every other listed type, MdcId included,
        // reads four bytes, and an unlisted type leaves DeviceId at 0.
        switch (addrType)
        {
          case XcmpAddressTypes.Local:
            DeviceId = 0;
            break;
          case XcmpAddressTypes.MototrboId:
            DeviceId = (int) SwiftFormatter.ReadBeUInt24(data, ref pos);
            break;
          case XcmpAddressTypes.IpV4Address:
          case XcmpAddressTypes.MotoRalnenexIpV6:
          case XcmpAddressTypes.E164:
          case XcmpAddressTypes.MdcId:
          case XcmpAddressTypes.DSatPriDeviceId:
          case XcmpAddressTypes.PhoneNumber:
          case XcmpAddressTypes.Villa:
          case XcmpAddressTypes.Ani:
          case XcmpAddressTypes.Dtmf:
          case XcmpAddressTypes.QuikCallIi:
          case XcmpAddressTypes.DmrId:
          case XcmpAddressTypes.Select5:
          case XcmpAddressTypes.AccessCode:
            // Casting to int turns values of 0x80000000 and above negative.
            DeviceId = (int)SwiftFormatter.ReadBeUInt32(data, ref pos);
            break;
        }
      }
    }

    public override string Dump()
    {
      if (ResultCode != MessageResultCodes.OK)
      {
        return base.Dump();
      }
      StringBuilder sb = new StringBuilder();
      sb.Append(base.Dump());
      sb.AppendLine("ControlStatus: " + ControlStatus);
      sb.AppendLine("ControlFeature: " + ControlFeature);
      sb.AppendLine("ControlOperation: " + ControlOperation);
      sb.AppendLine("DeviceId: " + DeviceId);
      return sb.ToString();
    }
  }
}
