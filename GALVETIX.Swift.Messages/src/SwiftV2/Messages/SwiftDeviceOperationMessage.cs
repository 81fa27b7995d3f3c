using System;
using System.IO;
using System.Text;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;

namespace GALVETIX.Swift.Messages.SwiftV2.Messages
{
  /// <summary>
  /// Base of the Swift V2 device operations, the requests (MIXEDDATA_REQUEST, 0x70) a client sends
  /// and the replies (MIXEDDATA_REPLY, 0xB0) the device answers with. The frame:
  /// <list type="bullet">
  /// <item>byte 0: message type in the high nibble; the low nibble is 0;</item>
  /// <item>bytes 1-2: CRC16 of bytes 3 to the end, little-endian (as SwiftMessage checks it);</item>
  /// <item>byte 3: the operation code (SwiftOpcodes); a reply carries the code of its request, or
  /// Error (0) when the device refuses it;</item>
  /// <item>byte 4: the request id the client gives the request; the reply carries the same id, so
  /// the client pairs them by it;</item>
  /// <item>bytes 5 on: the payload, written by each request's RenderParameters and read by each
  /// reply class. Multi-byte numbers in it are big-endian.</item>
  /// </list>
  /// </summary>
  public abstract class SwiftDeviceOperationMessage : SwiftMessage
  {
    /// <summary>
    /// Offset of the payload: the 3-byte header, the opcode and the request id.
    /// </summary>
    public const int PayloadOffset = HeaderLength + 2;

    protected SwiftDeviceOperationMessage(SwiftMessageTypes messageType, SwiftOpcodes opcode) : base(messageType)
    {
      Opcode = opcode;
      MessageId = -1;
      Payload = new byte[0];
    }

    protected SwiftDeviceOperationMessage(byte[] data) : base(data)
    {
      Opcode = (SwiftOpcodes)data[HeaderLength];
      MessageId = data[HeaderLength + 1];
      Payload = new byte[data.Length - PayloadOffset];
      Buffer.BlockCopy(data, PayloadOffset, Payload, 0, Payload.Length);
    }

    public SwiftOpcodes Opcode { get; }

    /// <summary>
    /// Request id; below zero until the client gives the request one.
    /// </summary>
    public int MessageId { get; set; }

    /// <summary>
    /// The request id, as the clients that key their requests by an unsigned id read it.
    /// </summary>
    public uint RequestId
    {
      get { return (uint)MessageId; }
      set { MessageId = (int)value; }
    }

    /// <summary>
    /// Bytes after the request id, as received.
    /// </summary>
    public byte[] Payload { get; protected set; }

    public override byte[] Render()
    {
      using (var stream = new MemoryStream())
      {
        stream.WriteByte((byte)MessageType);
        stream.WriteByte(0);
        stream.WriteByte(0);
        stream.WriteByte((byte)Opcode);
        stream.WriteByte((byte)MessageId);
        RenderParameters(stream);
        byte[] data = stream.ToArray();
        SwiftFormatter.WriteLeUInt16(data, 1, (ushort)SwiftFormatter.calc_crc16(data, HeaderLength, data.Length - HeaderLength));
        return data;
      }
    }

    /// <summary>
    /// Writes the payload of a request; operations with no parameters write nothing.
    /// </summary>
    protected virtual void RenderParameters(Stream stream)
    {
    }

    protected override void DumpAppend(StringBuilder sb)
    {
      base.DumpAppend(sb);
      sb.AppendLine("Opcode: " + Opcode);
      sb.AppendLine("MessageId: " + MessageId);
      if (Payload.Length > 0)
        sb.AppendLine("Payload: " + BitConverter.ToString(Payload));
    }
  }
}
