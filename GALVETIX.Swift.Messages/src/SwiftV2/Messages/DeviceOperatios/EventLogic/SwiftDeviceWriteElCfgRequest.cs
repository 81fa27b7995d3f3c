using System;
using System.IO;
using System.Text;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;

namespace GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios.EventLogic
{
  /// <summary>
  /// Writes the compiled event logic configuration (payload: the binary).
  /// </summary>
  public class SwiftDeviceWriteElCfgRequest : SwiftDeviceOperationRequest
  {
    public SwiftDeviceWriteElCfgRequest(byte[] binary) : base(SwiftOpcodes.WriteElConfiguration)
    {
      Binary = binary;
    }

    public byte[] Binary { get; }

    protected override void RenderParameters(Stream stream)
    {
      // The binary is written raw with no length field. A null array fails only when rendered.
      stream.Write(Binary, 0, Binary.Length);
    }
  }
}
