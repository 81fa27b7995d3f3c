using System;
using System.IO;
using System.Text;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;

namespace GALVETIX.Swift.Messages.SwiftV2.Messages.FileSystem
{
  /// <summary>
  /// Lists a directory from the entry after Index. Payload: the path (ASCII, zero-terminated), the index (4 bytes), largest reply size (4 bytes).
  /// </summary>
  public class SwiftFsListRequestMessage : SwiftDeviceOperationRequest
  {
    public SwiftFsListRequestMessage(string path, uint index, uint maxSize) : base(SwiftOpcodes.SwiftFsList)
    {
      Path = path;
      Index = index;
      MaxSize = maxSize;
    }

    public string Path { get; }

    public uint Index { get; }

    public uint MaxSize { get; }

    protected override void RenderParameters(Stream stream)
    {
      byte[] pathBytes = Encoding.ASCII.GetBytes(Path);
      stream.Write(pathBytes, 0, pathBytes.Length);
      stream.WriteByte(0);
      SwiftFormatter.WriteBeUInt32(stream, Index);
      SwiftFormatter.WriteBeUInt32(stream, MaxSize);
    }
  }
}
