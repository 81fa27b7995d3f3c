using System;
using System.Text;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;

namespace GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios.EventLogic
{
  /// <summary>
  /// Confirms the run of an event logic handler.
  /// </summary>
  public class SwiftDeviceExecuteGeoCfgReply : SwiftDeviceOperationReply
  {
    public SwiftDeviceExecuteGeoCfgReply(byte[] data) : base(data)
    {
    }
  }
}
