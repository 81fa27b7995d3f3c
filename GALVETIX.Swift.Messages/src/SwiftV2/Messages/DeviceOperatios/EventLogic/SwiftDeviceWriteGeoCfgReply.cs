using System;
using System.Text;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;

namespace GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios.EventLogic
{
  /// <summary>
  /// Confirms the write of one event logic block.
  /// </summary>
  public class SwiftDeviceWriteGeoCfgReply : SwiftDeviceOperationReply
  {
    public SwiftDeviceWriteGeoCfgReply(byte[] data) : base(data)
    {
    }
  }
}
