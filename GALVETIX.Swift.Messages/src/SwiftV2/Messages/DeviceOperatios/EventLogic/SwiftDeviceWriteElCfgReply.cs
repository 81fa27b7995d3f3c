using System;
using System.Text;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;

namespace GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios.EventLogic
{
  /// <summary>
  /// Confirms the write of the event logic configuration.
  /// </summary>
  public class SwiftDeviceWriteElCfgReply : SwiftDeviceOperationReply
  {
    public SwiftDeviceWriteElCfgReply(byte[] data) : base(data)
    {
    }
  }
}
