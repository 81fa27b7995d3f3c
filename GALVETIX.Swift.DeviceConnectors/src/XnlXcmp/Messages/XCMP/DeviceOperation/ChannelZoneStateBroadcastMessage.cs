/*
 * Parses an incoming broadcast carrying the current zone and channel and lists them in Dump.
 */
using System.Text;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Messages;

namespace GALVETIX.Swift.DeviceConnectors.XnlXcmp.Messages.XCMP.DeviceOperation
{
  public class ChannelZoneStateBroadcastMessage : XcmpMessage
  {
    public ushort ZoneNumber { get; }

    public ushort ChannelNumber { get; }

    public ChannelZoneStateBroadcastMessage(byte[] data):base(data)
    {
      // Unlike the selection broadcast, the zone starts right at offset 16 and the channel at 18,
      // each two bytes big-endian.
      ZoneNumber = SwiftFormatter.ReadBeUInt16(data, 16);
      ChannelNumber = SwiftFormatter.ReadBeUInt16(data, 18);
    }

    public override string Dump()
    {
      var sb = new StringBuilder();
      sb.Append(base.Dump());
      sb.AppendLine("ZoneNumber: " + ZoneNumber);
      sb.AppendLine("ChannelNumber: " + ChannelNumber);
      return sb.ToString();
    }
  }
}
