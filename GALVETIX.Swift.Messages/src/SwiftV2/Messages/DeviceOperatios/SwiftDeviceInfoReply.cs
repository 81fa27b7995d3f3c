using System;
using System.Text;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;

namespace GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios
{
  /// <summary>
  /// The device info block the device holds (payload: the block).
  /// </summary>
  public class SwiftDeviceInfoReply : SwiftDeviceOperationReply
  {
    public SwiftDeviceInfoReply(byte[] data) : base(data)
    {
      DeviceInfo = Payload;
    }

    public byte[] DeviceInfo { get; }
  }
}
