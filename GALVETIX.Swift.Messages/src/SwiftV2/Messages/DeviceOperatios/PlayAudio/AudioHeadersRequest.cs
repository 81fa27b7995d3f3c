using System;
using System.IO;
using System.Text;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;

namespace GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios.PlayAudio
{
  /// <summary>
  /// Asks for the headers of the audio calls from StartTick over Interval. Payload: start tick (4 bytes), interval in seconds (4 bytes), largest reply size (2 bytes).
  /// </summary>
  public class AudioHeadersRequest : SwiftDeviceOperationRequest
  {
    public AudioHeadersRequest(ushort packetSize) : base(SwiftOpcodes.GetAudioHeaders)
    {
      PacketSize = packetSize;
    }

    public ushort PacketSize { get; }

    public uint StartTick { get; set; }

    public TimeSpan Interval { get; set; }

    protected override void RenderParameters(Stream stream)
    {
      SwiftFormatter.WriteBeUInt32(stream, StartTick);
      SwiftFormatter.WriteBeUInt32(stream, (uint)Interval.TotalSeconds);
      SwiftFormatter.WriteBeUInt16(stream, PacketSize);
    }
  }
}
