using System;
using System.Text;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;

namespace GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios.Configuration
{
  /// <summary>
  /// Confirms the configuration write.
  /// </summary>
  public class SwiftDeviceWriteConfigurationReply : SwiftDeviceOperationReply
  {
    /// <summary>
    /// No fields are parsed; receiving this reply is the confirmation.
    /// </summary>
    public SwiftDeviceWriteConfigurationReply(byte[] data) : base(data)
    {
    }
  }
}
