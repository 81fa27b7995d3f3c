using System;
using System.IO;
using System.Text;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios
{
  /// <summary>
  /// Writes the raw device info block (payload: the block).
  /// </summary>
  public class SwiftDeviceSetDeviceInfoRequest : SwiftDeviceOperationRequest
  {
    public SwiftDeviceSetDeviceInfoRequest(byte[] deviceInfo) : base(SwiftOpcodes.ReadOrWriteDeviceInfo)
    {
      DeviceInfo = deviceInfo;
    }

    public byte[] DeviceInfo { get; }

    /// <summary>
    /// The block is written whole, with no length field. This request uses the same opcode as
    /// reading, so CreateReply builds its reply as SwiftDeviceInfoReply.
    /// </summary>
    protected override void RenderParameters(Stream stream)
    {
      stream.Write(DeviceInfo, 0, DeviceInfo.Length);
    }
  }
}
