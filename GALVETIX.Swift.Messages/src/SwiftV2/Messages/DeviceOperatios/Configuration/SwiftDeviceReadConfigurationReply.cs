using System;
using System.Text;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;

namespace GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios.Configuration
{
  /// <summary>
  /// The device configuration (payload: the configuration bytes).
  /// </summary>
  public class SwiftDeviceReadConfigurationReply : SwiftDeviceOperationReply
  {
    public SwiftDeviceReadConfigurationReply(byte[] data) : base(data)
    {
      // The whole reply payload is taken as the configuration; nothing else is parsed.
      ConfigBytes = Payload;
    }

    public byte[] ConfigBytes { get; }
  }
}
