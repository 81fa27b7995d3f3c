using System;
using System.IO;
using System.Text;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;

namespace GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios.Configuration
{
  /// <summary>
  /// Writes the device configuration (payload: the configuration bytes).
  /// </summary>
  public class SwiftDeviceWriteConfigurationRequest : SwiftDeviceOperationRequest
  {
    public SwiftDeviceWriteConfigurationRequest(byte[] configBytes) : base(SwiftOpcodes.WriteConfiguration)
    {
      ConfigBytes = configBytes;
    }

    public byte[] ConfigBytes { get; }

    protected override void RenderParameters(Stream stream)
    {
      // The bytes go out as given, with no length prefix. A null array throws here at render time,
      // not in the constructor.
      stream.Write(ConfigBytes, 0, ConfigBytes.Length);
    }
  }
}
