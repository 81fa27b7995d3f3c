using System;
using System.Text;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;

namespace GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios.EventLogic
{
  /// <summary>
  /// Confirms the erase of the event logic configuration.
  /// </summary>
  public class SwiftDeviceEraseWriteGeoCfgReply : SwiftDeviceOperationReply
  {
    public SwiftDeviceEraseWriteGeoCfgReply(byte[] data) : base(data)
    {
    }
  }
}
