using System;
using System.IO;
using System.Text;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;

namespace GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios.Firmware
{
  /// <summary>
  /// Writes a chunk of firmware to the update buffer. Payload: offset (4 bytes), then the chunk.
  /// </summary>
  public class SwiftDeviceWriteFirmwareRequest : SwiftDeviceOperationRequest
  {
    public SwiftDeviceWriteFirmwareRequest(byte[] data, uint offset) : base(SwiftOpcodes.WriteFirmwareToBuffer)
    {
      Data = data;
      Offset = offset;
    }

    public byte[] Data { get; }

    public uint Offset { get; }

    protected override void RenderParameters(Stream stream)
    {
      SwiftFormatter.WriteBeUInt32(stream, Offset);
      stream.Write(Data, 0, Data.Length);
    }
  }
}
