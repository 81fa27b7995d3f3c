using System;
using System.IO;
using System.Text;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;

namespace GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios.ExternalMemory
{
  /// <summary>
  /// Reads a block of user data. Payload: offset (4 bytes), length (4 bytes).
  /// </summary>
  public class SwiftDeviceReadUserDataRequest : SwiftDeviceOperationRequest
  {
    public SwiftDeviceReadUserDataRequest(uint address, uint length) : base(SwiftOpcodes.ReadUserData)
    {
      Address = address;
      Length = length;
    }

    public uint Address { get; }

    public uint Length { get; }

    protected override void RenderParameters(Stream stream)
    {
      // Same layout as the external memory read: big-endian offset then length, 8 bytes, e.g.
      // length 16 is 00 00 00 10.
      SwiftFormatter.WriteBeUInt32(stream, Address);
      SwiftFormatter.WriteBeUInt32(stream, Length);
    }
  }
}
