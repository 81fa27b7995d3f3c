using System;
using System.IO;
using System.Text;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;

namespace GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperations
{
  /// <summary>
  /// Reads the device clock; no payload.
  /// </summary>
  public class SwiftDeviceGetDateTimeRequest : SwiftDeviceOperationRequest
  {
    /// <summary>
    /// There is no RenderParameters override; the opcode alone selects the operation.
    /// </summary>
    public SwiftDeviceGetDateTimeRequest() : base(SwiftOpcodes.GetDateTime)
    {
    }
  }
}
