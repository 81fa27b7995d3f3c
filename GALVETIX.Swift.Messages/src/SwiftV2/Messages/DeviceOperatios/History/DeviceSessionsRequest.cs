using System;
using System.IO;
using System.Text;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;

namespace GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios.History
{
  /// <summary>
  /// Asks for the index of recording sessions from StartTime over Interval. Payload: start (4 bytes, packed as SwiftFormatter.DateTimeToInt packs it), interval in seconds (4 bytes), largest reply size (2 bytes).
  /// </summary>
  public class DeviceSessionsRequest : SwiftDeviceOperationRequest
  {
    public DeviceSessionsRequest(int maxMessageSize) : base(SwiftOpcodes.GetDeviceSessions)
    {
      MaxMessageSize = maxMessageSize;
    }

    public int MaxMessageSize { get; }

    public DateTime StartTime { get; set; }

    public TimeSpan Interval { get; set; }

    protected override void RenderParameters(Stream stream)
    {
      SwiftFormatter.WriteBeUInt32(stream, SwiftFormatter.DateTimeToInt(StartTime));
      SwiftFormatter.WriteBeUInt32(stream, (uint)Interval.TotalSeconds);
      SwiftFormatter.WriteBeUInt16(stream, (ushort)MaxMessageSize);
    }
  }
}
