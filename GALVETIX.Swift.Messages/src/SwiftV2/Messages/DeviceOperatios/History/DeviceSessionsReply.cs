using System;
using System.Text;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;

namespace GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios.History
{
  /// <summary>
  /// A page of the session index; the caller parses its Payload.
  /// </summary>
  public class DeviceSessionsReply : SwiftDeviceOperationReply
  {
    public DeviceSessionsReply(byte[] data) : base(data)
    {
    }
  }
}
