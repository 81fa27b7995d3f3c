using System;
using System.Text;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;

namespace GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios.ExternalMemory
{
  /// <summary>
  /// Confirms a user data write. Payload: the offset written (4 bytes).
  /// </summary>
  public class SwiftDeviceWriteUserDataReply : SwiftDeviceOperationReply
  {
    public SwiftDeviceWriteUserDataReply(byte[] data) : base(data)
    {
      int offset = 0;
      SectorAddress = SwiftFormatter.ReadBeUInt32(Payload, ref offset);
    }

    public uint SectorAddress { get; }
  }
}
