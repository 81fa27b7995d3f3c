using System;
using System.Text;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;

namespace GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperations
{
  /// <summary>
  /// The device clock. Payload: the time (4 bytes, packed as SwiftFormatter.DateTimeToInt packs it).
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
