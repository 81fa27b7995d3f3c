using System;
using System.IO;
using System.Text;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios
{
  /// <summary>
  /// Switches the device to GPS emulation; no payload.
  /// </summary>
  public class SwiftDeviceEmulationModeOnRequest : SwiftDeviceOperationRequest
  {
    public SwiftDeviceEmulationModeOnRequest() : base(SwiftOpcodes.EmulationModeOn)
    {
    }
  }
}
