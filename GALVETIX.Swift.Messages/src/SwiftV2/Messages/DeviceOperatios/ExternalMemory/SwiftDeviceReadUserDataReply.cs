using System;
using System.Text;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;

namespace GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios.ExternalMemory
{
  /// <summary>
  /// A block of user data (payload: the bytes read).
  /// </summary>
  public class SwiftDeviceReadUserDataReply : SwiftDeviceOperationReply
  {
    public SwiftDeviceReadUserDataReply(byte[] data) : base(data)
    {
      UserDataSector = Payload;
    }

    public byte[] UserDataSector { get; }
  }
}
