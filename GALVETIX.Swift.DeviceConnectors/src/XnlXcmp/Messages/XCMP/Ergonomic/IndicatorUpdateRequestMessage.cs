/*
 * Builds the request that sets a radio indicator to a given state. RenderParameters writes the
 * whole parameter block itself and does not call base.RenderParameters. The block is four fixed
 * bytes, the indicator as a big-endian 16-bit value and the state byte, followed by zero bytes.
 */
using System.IO;
using System.Text;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Messages;

namespace GALVETIX.Swift.DeviceConnectors.XnlXcmp.Messages.XCMP.Ergonomic
{
  public class IndicatorUpdateRequestMessage:XcmpMessage
  {
    public Indicators Indicator { get; set; }

    public byte State { get; set; }

    public IndicatorUpdateRequestMessage():base(XcmpOperations.Indicator_Update_Request, XnlProtocolTypesExtended.Primary)
    {
    }

    protected override void RenderParameters(Stream stream)
    {
      stream.WriteByte(0x00);
      stream.WriteByte(0x01);

      stream.WriteByte(0x09);
      stream.WriteByte(0x00);

      SwiftFormatter.WriteBeUInt16(stream, (ushort)Indicator);
      stream.WriteByte(State);
      stream.WriteByte(0x00); // reserved byte
      // Five zero bytes follow the reserved byte: two 16-bit zeros and one more byte.
      SwiftFormatter.WriteBeUInt16(stream, 0);
      SwiftFormatter.WriteBeUInt16(stream, 0);
      stream.WriteByte(0x00);
    }

    public override string Dump()
    {
      var sb = new StringBuilder();
      sb.Append(base.Dump());
      sb.AppendLine("Indicator: " + Indicator);
      // State is shown as two hex digits, so 5 prints as 0x05.
      sb.AppendLine("State: 0x" + State.ToString("X2"));
      return sb.ToString();
    }
  }
}
