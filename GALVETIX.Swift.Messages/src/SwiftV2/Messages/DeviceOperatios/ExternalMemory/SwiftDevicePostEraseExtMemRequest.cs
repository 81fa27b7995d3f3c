using System;
using System.IO;
using System.Text;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;

namespace GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios.ExternalMemory
{
  /// <summary>
  /// Erases the external memory back to its factory state; no payload.
  /// </summary>
  public class SwiftDevicePostEraseExtMemRequest : SwiftDeviceOperationRequest
  {
    public SwiftDevicePostEraseExtMemRequest() : base(SwiftOpcodes.PostEraseExternalMemory)
    {
    }
  }
}
