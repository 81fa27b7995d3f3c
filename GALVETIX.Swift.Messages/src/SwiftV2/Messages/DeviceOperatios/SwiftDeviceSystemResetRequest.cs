/*
 * Builds the device restart request; the device operation base classes frame and render it.
 */
using System;
using System.IO;
using System.Text;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios
{
  /// <summary>
  /// Restarts the device; no payload.
  /// </summary>
  public class SwiftDeviceSystemResetRequest : SwiftDeviceOperationRequest
  {
    /// <summary>
    /// The one-argument base constructor sets ReplyExpected to true.
    /// </summary>
    public SwiftDeviceSystemResetRequest() : base(SwiftOpcodes.SystemReset)
    {
    }
  }
}
