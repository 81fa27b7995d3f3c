using System;
using System.Text;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;

namespace GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios.Firmware
{
  /// <summary>
  /// Confirms the write of a firmware chunk.
  /// </summary>
  public class SwiftDeviceWriteFirmwareReply : SwiftDeviceOperationReply
  {
    public SwiftDeviceWriteFirmwareReply(byte[] data) : base(data)
    {
    }
  }
}
