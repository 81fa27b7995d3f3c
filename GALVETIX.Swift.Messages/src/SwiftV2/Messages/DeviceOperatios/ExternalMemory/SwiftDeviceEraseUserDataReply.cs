using System;
using System.Text;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;

namespace GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios.ExternalMemory
{
  /// <summary>
  /// Confirms the erase of the user data area.
  /// </summary>
  public class SwiftDeviceEraseUserDataReply : SwiftDeviceOperationReply
  {
    public SwiftDeviceEraseUserDataReply(byte[] data) : base(data)
    {
    }
  }
}
