using System;
using System.Text;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;

namespace GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios.PlayAudio
{
  /// <summary>
  /// A page of audio call headers; the caller parses its Payload.
  /// </summary>
  public class AudioHeadersReply : SwiftDeviceOperationReply
  {
    public AudioHeadersReply(byte[] data) : base(data)
    {
    }
  }
}
