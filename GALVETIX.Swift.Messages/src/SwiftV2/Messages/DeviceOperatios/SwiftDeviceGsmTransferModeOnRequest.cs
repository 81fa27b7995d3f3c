using System;
using System.IO;
using System.Text;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios
{
  /// <summary>
  /// Switches the device to GSM transfer mode; no payload.
  /// </summary>
  public class SwiftDeviceGsmTransferModeOnRequest : SwiftDeviceOperationRequest
  {
    public SwiftDeviceGsmTransferModeOnRequest() : base(SwiftOpcodes.GsmTransferModeOn)
    {
    }
  }
}
