using System;
using System.IO;
using System.Text;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;

namespace GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperations
{
  /// <summary>
  /// Sets the device clock. Payload: the time (4 bytes, packed as SwiftFormatter.DateTimeToInt packs it), then the flag byte.
  /// </summary>
  public class SwiftDeviceSetDateTimeRequest : SwiftDeviceOperationRequest
  {
    public SwiftDeviceSetDateTimeRequest(DateTime dateTime, bool flag) : base(SwiftOpcodes.SetDateTime)
    {
      DateTime = dateTime;
      Flag = flag;
    }

    public DateTime DateTime { get; }

    public bool Flag { get; }

    protected override void RenderParameters(Stream stream)
    {
      SwiftFormatter.WriteBeUInt32(stream, SwiftFormatter.DateTimeToInt(DateTime));
      stream.WriteByte((byte)(Flag ? 1 : 0));
    }
  }
}
