using System;
using System.Text;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;

namespace GALVETIX.Swift.Messages.SwiftV2.Messages.FileSystem
{
  /// <summary>
  /// A page of directory entries; the caller reads them from Payload up to the last byte.
  /// </summary>
  public class SwiftFsListReplyMessage : SwiftDeviceOperationReply
  {
    public SwiftFsListReplyMessage(byte[] data) : base(data)
    {
    }
  }
}
