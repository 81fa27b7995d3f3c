using System;
using System.Text;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.Messages.SwiftV2.Messages
{
  /// <summary>
  /// Get/set reply (message type MIXED_GETSET_REPLY): after the header, the mask of the element
  /// blocks it carries (4 bytes, big-endian), then the blocks.
  /// </summary>
  public class ReqestGetSetMessage : SwiftMessage
  {
    public ReqestGetSetMessage(byte[] data) : base(data)
    {
      int offset = HeaderLength;
      Mask = (MessagesMask)SwiftFormatter.ReadBeUInt32(data, ref offset);
      Elements = new byte[data.Length - offset];
      Buffer.BlockCopy(data, offset, Elements, 0, Elements.Length);
    }

    public MessagesMask Mask { get; }

    /// <summary>
    /// The element blocks that follow the mask.
    /// </summary>
    public byte[] Elements { get; }

    protected override void DumpAppend(StringBuilder sb)
    {
      base.DumpAppend(sb);
      sb.AppendLine("Mask: " + Mask);
      sb.AppendLine("Elements: " + BitConverter.ToString(Elements));
    }
  }
}
