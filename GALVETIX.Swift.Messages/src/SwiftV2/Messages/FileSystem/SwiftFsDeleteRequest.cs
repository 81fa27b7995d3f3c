using System;
using System.IO;
using System.Text;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;

namespace GALVETIX.Swift.Messages.SwiftV2.Messages.FileSystem
{
  /// <summary>
  /// Deletes a file. Payload: the path (ASCII, zero-terminated).
  /// </summary>
  public class SwiftFsDeleteRequest : SwiftDeviceOperationRequest
  {
    public SwiftFsDeleteRequest(string path) : base(SwiftOpcodes.SwiftFsDelete)
    {
      Path = path;
    }

    public string Path { get; }

    protected override void RenderParameters(Stream stream)
    {
      // Encoding.ASCII turns non-ASCII characters into '?'. The trailing zero ends the path, so a
      // path holding '\0' ends early.
      byte[] pathBytes = Encoding.ASCII.GetBytes(Path);
      stream.Write(pathBytes, 0, pathBytes.Length);
      stream.WriteByte(0);
    }
  }
}
