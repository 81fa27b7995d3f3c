using System;
using System.Text;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;

namespace GALVETIX.Swift.Messages.SwiftV2.Messages.FileSystem
{
  /// <summary>
  /// Confirms the write of a part of a file.
  /// </summary>
  public class SwiftFsStoreReplyMessage : SwiftDeviceOperationReply
  {
    public SwiftFsStoreReplyMessage(byte[] data) : base(data)
    {
    }
  }
}
