using System;
using System.IO;
using System.Text;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;

namespace GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios.Firmware
{
  /// <summary>
  /// Installs the boot loader held in the update buffer. Payload: its length (4 bytes), its CRC16 (2 bytes).
  /// </summary>
  public class SwiftDeviceUpdateBootloaderFromBufferRequest : SwiftDeviceOperationRequest
  {
    public SwiftDeviceUpdateBootloaderFromBufferRequest(int length, ushort crc) : base(SwiftOpcodes.UpdateBootLoader)
    {
      Length = length;
      Crc = crc;
    }

    public int Length { get; }

    public ushort Crc { get; }

    protected override void RenderParameters(Stream stream)
    {
      SwiftFormatter.WriteBeUInt32(stream, (uint)Length);
      SwiftFormatter.WriteBeUInt16(stream, Crc);
    }
  }
}
