using System;
using System.Text;

namespace GALVETIX.Swift.Messages.SwiftV2.Messages
{
  /// <summary>
  /// Raw data (message type RAW_DATA): the bytes after the 3-byte header, handed on as they are.
  /// </summary>
  public class SwiftRawDataMessage : SwiftMessage
  {
    protected SwiftRawDataMessage(byte[] data) : base(data)
    {
      Data = new byte[data.Length - HeaderLength];
      Buffer.BlockCopy(data, HeaderLength, Data, 0, Data.Length);
    }

    public byte[] Data { get; }

    public static SwiftRawDataMessage CreateRawMessage(byte[] data)
    {
      return new SwiftRawDataMessage(data);
    }

    protected override void DumpAppend(StringBuilder sb)
    {
      base.DumpAppend(sb);
      sb.AppendLine("Data: " + BitConverter.ToString(Data));
    }
  }
}
