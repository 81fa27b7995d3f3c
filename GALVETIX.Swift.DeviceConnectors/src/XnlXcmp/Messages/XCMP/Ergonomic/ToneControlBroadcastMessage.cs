/*
 * Parses an incoming broadcast describing a tone, with its function, identifier and volume, and
 * lists them in Dump.
 */
using System.Text;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Messages;

namespace GALVETIX.Swift.DeviceConnectors.XnlXcmp.Messages.XCMP.Ergonomic
{
  public class ToneControlBroadcastMessage:XcmpMessage
  {
    #region Public Properties

    public ToneControlFunctions ToneFunction { get;}

    public ToneControlIdentifiers ToneIdentifier { get; }

    public ToneControlVolumes ToneVolume { get; }

    #endregion

    public ToneControlBroadcastMessage(byte[] data):base(data)
    {
      ToneFunction = (ToneControlFunctions) data[16];
      // Function at 16, identifier as a big-endian 16-bit value at 17-18, volume at 19; an
      // identifier with no matching enum member still casts and prints as its number.
      ToneIdentifier = (ToneControlIdentifiers) SwiftFormatter.ReadBeUInt16(data, 17);
      ToneVolume = (ToneControlVolumes) data[19];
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
