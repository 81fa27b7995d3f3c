/*
 * Parses the reply to a channel and zone select request, filling the selected function, zone and
 * channel only when the result code is OK, and lists them in Dump.
 */
using System.Text;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Messages;

namespace GALVETIX.Swift.DeviceConnectors.XnlXcmp.Messages.XCMP.DeviceOperation
{
  public class ChannelZoneSelectReplyMessage:XcmpReplyMessage
  {
    public ChannelZoneSelectFunctions SelectFunction { get; }

    public ushort ZoneNumber{get; }

    public ushort ChannelNumber { get; }

    public ChannelZoneSelectReplyMessage(byte[] data):base(data)
    {
      // On any result other than OK the three properties keep their default values, so callers
      // must check ResultCode before using them.
      if (ResultCode == MessageResultCodes.OK)
      {
        SelectFunction = (ChannelZoneSelectFunctions) data[17];
        // Reply fields sit one byte later than in the request: zone at 18-19 and channel at 20-21,
        // big-endian.
        ZoneNumber = SwiftFormatter.ReadBeUInt16(data, 18);
        ChannelNumber = SwiftFormatter.ReadBeUInt16(data, 20);
      }
    }

    public override string Dump()
    {
      if (ResultCode != MessageResultCodes.OK)
      {
        return base.Dump();
      }
      var sb = new StringBuilder();
      sb.Append(base.Dump());
      sb.AppendLine("SelectFunction: " + SelectFunction);
      sb.AppendLine("ZoneNumber: " + ZoneNumber);
      sb.AppendLine("ChannelNumber: " + ChannelNumber);
      return sb.ToString();
    }
  }
}
