/*
 * Builds the request that controls a tone on the radio from the function, identifier and volume
 * set by the caller, and lists them in Dump.
 */
using System.IO;
using System.Text;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Messages;

namespace GALVETIX.Swift.DeviceConnectors.XnlXcmp.Messages.XCMP.Ergonomic
{
  public class ToneControlRequestMessage : XcmpMessage
  {
    #region Public Properties

    public ToneControlFunctions ToneFunction { get; set; }

    public ToneControlIdentifiers ToneIdentifier { get; set; }

    public ToneControlVolumes ToneVolume { get; set; }

    #endregion

    public ToneControlRequestMessage() : base(XcmpOperations.Tone_Control_Request, XnlProtocolTypesExtended.Primary)
    {
    }

    protected override void RenderParameters(Stream stream)
    {
      base.RenderParameters(stream);
      // After the base parameters come 12 bytes: function, identifier as two big-endian bytes,
      // volume, and eight zero reserved bytes. For example identifier 0x0102 renders as 01 02.
      stream.WriteByte((byte) ToneFunction);
      SwiftFormatter.WriteBeUInt16(stream, (ushort)ToneIdentifier);
      stream.WriteByte((byte) ToneVolume);
      var reserved = new byte[8];
      stream.Write(reserved, 0, reserved.Length);
    }

    public override string Dump()
    {
      var sb = new StringBuilder();
      sb.Append(base.Dump());
      sb.AppendLine("Tone Function: " + ToneFunction);
      sb.AppendLine("Tone Identifier: " + ToneIdentifier);
      sb.AppendLine("Tone Volume: " + ToneVolume);
      return sb.ToString();
    }
  }
}
