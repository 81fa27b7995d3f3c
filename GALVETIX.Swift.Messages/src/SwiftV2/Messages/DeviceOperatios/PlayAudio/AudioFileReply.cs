using System;
using System.Text;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;

namespace GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios.PlayAudio
{
  /// <summary>
  /// A part of a stored audio call (Payload); an empty payload ends the call.
  /// </summary>
  public class AudioFileReply : SwiftDeviceOperationReply
  {
    public AudioFileReply(byte[] data) : base(data)
    {
    }
  }
}
