using System;
using System.IO;
using System.Text;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios
{
  /// <summary>
  /// Switches the device to the navigation module boot mode; no payload.
  /// </summary>
  public class SwiftDeviceNaviaBootModeOnRequest : SwiftDeviceOperationRequest
  {
    public SwiftDeviceNaviaBootModeOnRequest() : base(SwiftOpcodes.NaviaBootModeOn)
    {
    }
  }
}
