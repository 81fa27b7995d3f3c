using System;
using System.IO;
using System.Text;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;

namespace GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios.Configuration
{
  /// <summary>
  /// Reads the device configuration; no payload.
  /// </summary>
  public class SwiftDeviceReadConfigurationRequest : SwiftDeviceOperationRequest
  {
    /// <summary>
    /// The request carries no parameters of its own; only the opcode matters.
    /// </summary>
    public SwiftDeviceReadConfigurationRequest() : base(SwiftOpcodes.ReadConfiguration)
    {
    }
  }
}
