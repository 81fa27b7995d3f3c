using System.Collections.Generic;
using System.Text;
using GALVETIX.Swift.Proto.Util;

namespace GALVETIX.Swift.Messages.SwiftV2.Messages
{
  /// <summary>
  /// A standalone event (message type StandaloneEvent): after the header, the events one after
  /// another in the packed event form.
  /// </summary>
  public class SwiftExternalEventRequest : SwiftMessage
  {
    public SwiftExternalEventRequest(byte[] data) : base(data)
    {
      int offset = HeaderLength;
      while (offset < data.Length)
        Events.Add(SwiftEvent.Parse(data, ref offset));
    }

    public List<SwiftEvent> Events { get; } = new List<SwiftEvent>();

    protected override void DumpAppend(StringBuilder sb)
    {
      base.DumpAppend(sb);
      foreach (SwiftEvent swiftEvent in Events)
        sb.AppendLine(swiftEvent.ToString());
    }
  }
}
