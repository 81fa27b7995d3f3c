/*
 * Parses the reply to a tone control request, reading the tone identifier and its duration only
 * when the result code is OK.
 */
using System.Text;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Messages;

namespace GALVETIX.Swift.DeviceConnectors.XnlXcmp.Messages.XCMP.Ergonomic
{
  public class ToneControlReplyMessage : XcmpReplyMessage
  {
    public ToneControlIdentifiers ToneIdentifier { get; }

    public ushort ToneDuration { get; }

    public ToneControlReplyMessage(byte[] data) : base(data)
    {
      if (ResultCode == MessageResultCodes.OK)
      {
        // Identifier at 17-18 and duration at 19-20, both big-endian; on a result other than OK
        // both stay at their defaults.
        ToneIdentifier = (ToneControlIdentifiers) SwiftFormatter.ReadBeUInt16(data, 17);
        ToneDuration = SwiftFormatter.ReadBeUInt16(data, 19);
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
      sb.AppendLine("Tone Identifier: " + ToneIdentifier);
      sb.AppendLine("Tone Duration: " + ToneDuration);
      return sb.ToString();
    }
  }
}
