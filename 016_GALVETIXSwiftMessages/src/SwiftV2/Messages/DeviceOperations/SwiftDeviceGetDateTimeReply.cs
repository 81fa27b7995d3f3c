using System;
using System.Text;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;

namespace GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperations
{
  /// <summary>
  /// The device clock. Payload: seconds since 2012-01-01 UTC (4 bytes).
  /// </summary>
  public class SwiftDeviceGetDateTimeReply : SwiftDeviceOperationReply
  {
    public SwiftDeviceGetDateTimeReply(byte[] data) : base(data)
    {
      int offset = 0;
      DateTime = SwiftFormatter.IntToDateTime(SwiftFormatter.ReadBeUInt32(Payload, ref offset));
    }

    public DateTime DateTime { get; }
  }
}
