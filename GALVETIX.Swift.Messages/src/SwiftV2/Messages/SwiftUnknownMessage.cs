using System;
using System.Text;

namespace GALVETIX.Swift.Messages.SwiftV2.Messages
{
  /// <summary>
  /// A received message that cannot be decoded (bad CRC, or a type that is not handled); it keeps
  /// the bytes and the reason.
  /// </summary>
  public class SwiftUnknownMessage : SwiftMessage
  {
    public SwiftUnknownMessage(byte[] data, string reason) : base(data)
    {
      Data = data;
      Reason = reason;
    }

    public byte[] Data { get; }

    public string Reason { get; }

    protected override void DumpAppend(StringBuilder sb)
    {
      base.DumpAppend(sb);
      sb.AppendLine("Reason: " + Reason);
      sb.AppendLine("Data: " + BitConverter.ToString(Data));
    }
  }
}
