using System;
using System.IO;
using System.Text;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;

namespace GALVETIX.Swift.Messages.SwiftV2.Messages.FileSystem
{
  /// <summary>
  /// Writes a part of a file. Payload: the path (ASCII, zero-terminated), position (4 bytes), then the data.
  /// </summary>
  public class SwiftFsStoreRequestMessage : SwiftDeviceOperationRequest
  {
    public SwiftFsStoreRequestMessage(string path, uint position, byte[] data) : base(SwiftOpcodes.SwiftFsStore)
    {
      Path = path;
      Position = position;
      Data = data;
    }

    public string Path { get; }

    public uint Position { get; }

    public byte[] Data { get; }

    protected override void RenderParameters(Stream stream)
    {
      // The zero byte marks where the path ends and Position begins. Data runs to the end of the
      // payload with no length field, and it must not be null.
      byte[] pathBytes = Encoding.ASCII.GetBytes(Path);
      stream.Write(pathBytes, 0, pathBytes.Length);
      stream.WriteByte(0);
      SwiftFormatter.WriteBeUInt32(stream, Position);
      stream.Write(Data, 0, Data.Length);
    }
  }
}
