using System;
using System.IO;
using System.Text;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;

namespace GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios.ExternalMemory
{
  /// <summary>
  /// Writes a block of user data. Payload: offset (4 bytes), then the data.
  /// </summary>
  public class SwiftDeviceWriteUserDataRequest : SwiftDeviceOperationRequest
  {
    public SwiftDeviceWriteUserDataRequest(byte[] data, uint sectorAddress) : base(SwiftOpcodes.WriteUserData)
    {
      Data = data;
      SectorAddress = sectorAddress;
    }

    public byte[] Data { get; }

    public uint SectorAddress { get; }

    /// <summary>
    /// SectorAddress fills the 4-byte field before the data. The data has no length field, so its
    /// size is the rest of the payload. A null Data throws here when its Length is read.
    /// </summary>
    protected override void RenderParameters(Stream stream)
    {
      SwiftFormatter.WriteBeUInt32(stream, SectorAddress);
      stream.Write(Data, 0, Data.Length);
    }
  }
}
