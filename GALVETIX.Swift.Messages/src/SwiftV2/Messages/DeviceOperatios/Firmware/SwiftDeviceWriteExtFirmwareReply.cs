using System;
using System.Text;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;

namespace GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios.Firmware
{
  /// <summary>
  /// Confirms the write of a firmware chunk to external memory.
  /// </summary>
  public class SwiftDeviceWriteExtFirmwareReply : SwiftDeviceOperationReply
  {
    public SwiftDeviceWriteExtFirmwareReply(byte[] data) : base(data)
    {
    }
  }
}
