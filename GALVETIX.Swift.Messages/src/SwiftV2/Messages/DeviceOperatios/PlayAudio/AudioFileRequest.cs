using System;
using System.IO;
using System.Text;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;

namespace GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios.PlayAudio
{
  /// <summary>
  /// Reads a part of a stored audio call. Payload: its tick (4 bytes), largest reply size (2 bytes), offset in the call (4 bytes).
  /// </summary>
  public class AudioFileRequest : SwiftDeviceOperationRequest
  {
    public AudioFileRequest(uint tick, ushort packetSize, uint offset) : base(SwiftOpcodes.GetAudioFile)
    {
      Tick = tick;
      PacketSize = packetSize;
      Offset = offset;
    }

    public uint Tick { get; }

    public ushort PacketSize { get; }

    public uint Offset { get; }

    protected override void RenderParameters(Stream stream)
    {
      SwiftFormatter.WriteBeUInt32(stream, Tick);
      SwiftFormatter.WriteBeUInt16(stream, PacketSize);
      SwiftFormatter.WriteBeUInt32(stream, Offset);
    }
  }
}
