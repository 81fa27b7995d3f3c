using System;
using System.IO;
using System.Text;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;

namespace GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios.ExternalMemory
{
  /// <summary>
  /// Erases the user data area; no payload.
  /// </summary>
  public class SwiftDeviceEraseUserDataRequest : SwiftDeviceOperationRequest
  {
    public SwiftDeviceEraseUserDataRequest() : base(SwiftOpcodes.EraseUserDataSector)
    {
    }
  }
}
