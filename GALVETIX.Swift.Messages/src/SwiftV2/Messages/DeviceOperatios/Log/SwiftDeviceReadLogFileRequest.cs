using System;
using System.IO;
using System.Text;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;

namespace GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios.Log
{
  /// <summary>
  /// Reads a block of the log file. Payload: offset (4 bytes), length (4 bytes).
  /// </summary>
  public class SwiftDeviceReadLogFileRequest : SwiftDeviceOperationRequest
  {
    public SwiftDeviceReadLogFileRequest(uint offset, uint length) : base(SwiftOpcodes.ReadLogFile)
    {
      Offset = offset;
      Length = length;
    }

    public uint Offset { get; }

    public uint Length { get; }

    /// <summary>
    /// Offset is written before Length, and swapping the calls swaps the fields on the wire.
    /// Neither value is range-checked here, and zero is passed through as is.
    /// </summary>
    protected override void RenderParameters(Stream stream)
    {
      SwiftFormatter.WriteBeUInt32(stream, Offset);
      SwiftFormatter.WriteBeUInt32(stream, Length);
    }
  }
}
