using System;
using System.Text;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;

namespace GALVETIX.Swift.Messages.SwiftV2.Messages.FileSystem
{
  /// <summary>
  /// Confirms the delete of a file.
  /// </summary>
  public class SwiftFsDeleteReplyMessage : SwiftDeviceOperationReply
  {
    public SwiftFsDeleteReplyMessage(byte[] data) : base(data)
    {
    }
  }
}
