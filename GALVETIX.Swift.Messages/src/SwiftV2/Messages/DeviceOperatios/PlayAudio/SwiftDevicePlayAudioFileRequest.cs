using System;
using System.IO;
using System.Text;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;

namespace GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios.PlayAudio
{
  /// <summary>
  /// Plays the stored audio call that starts at the tick. Payload: the tick (4 bytes).
  /// </summary>
  public class SwiftDevicePlayAudioFileRequest : SwiftDeviceOperationRequest
  {
    public SwiftDevicePlayAudioFileRequest(uint tick) : base(SwiftOpcodes.PlayAudioFile)
    {
      Tick = tick;
    }

    public uint Tick { get; }

    protected override void RenderParameters(Stream stream)
    {
      SwiftFormatter.WriteBeUInt32(stream, Tick);
    }
  }
}
