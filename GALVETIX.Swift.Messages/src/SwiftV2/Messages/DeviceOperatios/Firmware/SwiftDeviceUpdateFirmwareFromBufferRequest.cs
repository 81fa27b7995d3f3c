using System;
using System.IO;
using System.Text;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;

namespace GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios.Firmware
{
  /// <summary>
  /// Installs the firmware held in the update buffer. Payload: its length (4 bytes), its CRC16 (2 bytes).
  /// </summary>
  public class SwiftDeviceUpdateFirmwareFromBufferRequest : SwiftDeviceOperationRequest
  {
    public SwiftDeviceUpdateFirmwareFromBufferRequest(int length, ushort crc) : base(SwiftOpcodes.UpdateFirmwareFromBuffer)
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
