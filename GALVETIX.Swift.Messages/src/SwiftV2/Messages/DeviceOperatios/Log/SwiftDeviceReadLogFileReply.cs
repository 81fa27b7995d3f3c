using System;
using System.Text;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;

namespace GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios.Log
{
  /// <summary>
  /// A block of the log file (payload: the bytes read).
  /// </summary>
  public class SwiftDeviceReadLogFileReply : SwiftDeviceOperationReply
  {
    public SwiftDeviceReadLogFileReply(byte[] data) : base(data)
    {
      Sector = Payload;
    }

    public byte[] Sector { get; }
  }
}
