using System;
using System.Text;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;

namespace GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios.ExternalMemory
{
  /// <summary>
  /// Confirms the erase of the external memory.
  /// </summary>
  public class SwiftDevicePostEraseExtMemReply : SwiftDeviceOperationReply
  {
    public SwiftDevicePostEraseExtMemReply(byte[] data) : base(data)
    {
    }
  }
}
