using System;
using System.Text;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;

namespace GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios
{
  /// <summary>
  /// Confirms the switch to GPS emulation.
  /// </summary>
  public class SwiftDeviceEmulationModeOnReply : SwiftDeviceOperationReply
  {
    public SwiftDeviceEmulationModeOnReply(byte[] data) : base(data)
    {
    }
  }
}
