using System;
using System.Text;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;

namespace GALVETIX.Swift.Messages.SwiftV2.Messages.FileSystem
{
  /// <summary>
  /// A part of a file (Payload).
  /// </summary>
  public class SwiftFsRetriveReplyMessage : SwiftDeviceOperationReply
  {
    public SwiftFsRetriveReplyMessage(byte[] data) : base(data)
    {
    }
  }
}
