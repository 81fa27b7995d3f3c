using System;
using System.IO;
using System.Text;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios
{
  /// <summary>
  /// Switches the device to the navigation module transfer mode; no payload.
  /// </summary>
  public class SwiftDeviceNaviaTransferModeOnRequest : SwiftDeviceOperationRequest
  {
    public SwiftDeviceNaviaTransferModeOnRequest() : base(SwiftOpcodes.NaviaTransferModeOn)
    {
    }
  }
}
