/*
 * Parses an incoming broadcast that reports a zone and channel selection, exposing both as
 * read-only numbers and listing them in Dump.
 */
using System.Text;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Messages;

namespace GALVETIX.Swift.DeviceConnectors.XnlXcmp.Messages.XCMP.DeviceOperation
{
  public class ChannelZoneSelectionBroadcastMessage : XcmpMessage
  {
    public ushort ZoneNumber { get; }

    public ushort ChannelNumber { get; }

    public ChannelZoneSelectionBroadcastMessage(byte[] data) : base(data)
    {
      // Bytes 16 and 17 are not read; zone comes from 18-19 and channel from 20-21, big-endian, so
      // bytes 01 02 give 258.
      ZoneNumber = SwiftFormatter.ReadBeUInt16(data, 18);

      ChannelNumber = SwiftFormatter.ReadBeUInt16(data, 20);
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
