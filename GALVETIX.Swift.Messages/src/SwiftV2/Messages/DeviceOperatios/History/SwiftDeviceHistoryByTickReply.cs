using System;
using System.Text;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;

namespace GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios.History
{
  /// <summary>
  /// A page of history by tick; the caller walks its Payload record by record.
  /// </summary>
  public class SwiftDeviceHistoryByTickReply : SwiftDeviceOperationReply
  {
    public SwiftDeviceHistoryByTickReply(byte[] data) : base(data)
    {
    }
  }
}
