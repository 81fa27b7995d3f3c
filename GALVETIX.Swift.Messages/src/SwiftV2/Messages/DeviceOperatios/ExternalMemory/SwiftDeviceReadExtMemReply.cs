using System;
using System.Text;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;

namespace GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios.ExternalMemory
{
  /// <summary>
  /// A block of external memory (payload: the bytes read).
  /// </summary>
  public class SwiftDeviceReadExtMemReply : SwiftDeviceOperationReply
  {
    public SwiftDeviceReadExtMemReply(byte[] data) : base(data)
    {
      ExtMemSector = Payload;
    }

    public byte[] ExtMemSector { get; }
  }
}
