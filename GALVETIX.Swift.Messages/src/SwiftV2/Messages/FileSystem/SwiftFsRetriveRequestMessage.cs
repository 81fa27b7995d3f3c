using System;
using System.IO;
using System.Text;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;

namespace GALVETIX.Swift.Messages.SwiftV2.Messages.FileSystem
{
  /// <summary>
  /// Reads a part of a file. Payload: the path (ASCII, zero-terminated), position (4 bytes), count (4 bytes).
  /// </summary>
  public class SwiftFsRetriveRequestMessage : SwiftDeviceOperationRequest
  {
    public SwiftFsRetriveRequestMessage(string path, uint position, uint count) : base(SwiftOpcodes.SwiftFsRetrive)
    {
      Path = path;
      Position = position;
      Count = count;
    }

    public string Path { get; }

    public uint Position { get; }

    public uint Count { get; }

    protected override void RenderParameters(Stream stream)
    {
      // The zero byte is the only boundary between the variable-length path and the fixed fields
      // after it, so it must come before Position. Non-ASCII characters become '?'.
      byte[] pathBytes = Encoding.ASCII.GetBytes(Path);
      stream.Write(pathBytes, 0, pathBytes.Length);
      stream.WriteByte(0);
      SwiftFormatter.WriteBeUInt32(stream, Position);
      SwiftFormatter.WriteBeUInt32(stream, Count);
    }
  }
}
