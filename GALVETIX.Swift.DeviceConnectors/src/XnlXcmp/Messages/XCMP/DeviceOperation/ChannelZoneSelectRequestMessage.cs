/*
 * Builds and parses the request that queries or changes the radio's selected zone and channel. The
 * parameterless constructor prepares an outgoing query with zone and channel zero. The byte-array
 * constructor reads an incoming request back from the layout that RenderParameters writes. That
 * layout is one function byte, then a big-endian zone and a big-endian channel, each sent as zero
 * when the function does not use it.
 */
using System;
using System.IO;
using System.Text;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Messages;

namespace GALVETIX.Swift.DeviceConnectors.XnlXcmp.Messages.XCMP.DeviceOperation
{
  public class ChannelZoneSelectRequestMessage : XcmpMessage
  {
    public ChannelZoneSelectFunctions SelectFunction { get; set; }

    public ushort ZoneNumber { get; set; }

    public ushort ChannelNumber { get; set; }

    #region Constructors

    public ChannelZoneSelectRequestMessage() : base(XcmpOperations.Channel_Zone_Select_Request,
                                                    XnlProtocolTypesExtended.Primary)
    {
      SelectFunction = ChannelZoneSelectFunctions.QueryChannelZone;
      ZoneNumber = 0;
      ChannelNumber = 0;
    }

    public ChannelZoneSelectRequestMessage(byte[] data) : base(data)
    {
      // Function at offset 16, zone at 17-18 and channel at 19-20, read as stored, so a field
      // rendered as zero for an unused value reads back as zero.
      SelectFunction = (ChannelZoneSelectFunctions)data[16];
      ZoneNumber = SwiftFormatter.ReadBeUInt16(data, 17);
      ChannelNumber = SwiftFormatter.ReadBeUInt16(data, 19);
    }

    #endregion Constructors

    protected override void RenderParameters(Stream stream)
    {
      base.RenderParameters(stream);
      stream.WriteByte((byte)SelectFunction);
      // Only functions that act on a zone carry ZoneNumber, and QueryChannelZone and the
      // channel-only functions send 0 here. For example SetChannel with zone 5 and channel 7
      // renders as the function byte, 00 00, 00 07.
      switch (SelectFunction)
      {
        case ChannelZoneSelectFunctions.IncrementZone:
        case ChannelZoneSelectFunctions.DecrementZone:
        case ChannelZoneSelectFunctions.SetChannelZone:
        case ChannelZoneSelectFunctions.SetZone:
        case ChannelZoneSelectFunctions.QueryChannelCount:
          SwiftFormatter.WriteBeUInt16(stream, ZoneNumber);
          break;
        default:
          SwiftFormatter.WriteBeUInt16(stream, 0);
          break;
      }
      switch (SelectFunction)
      {
        case ChannelZoneSelectFunctions.IncrementChannel:
        case ChannelZoneSelectFunctions.DecrementChannel:
        case ChannelZoneSelectFunctions.SetChannelZone:
        case ChannelZoneSelectFunctions.SetChannel:
          SwiftFormatter.WriteBeUInt16(stream, ChannelNumber);
          break;
        default:
          SwiftFormatter.WriteBeUInt16(stream, 0);
          break;
      }
    }

    #region Overrides of Object

    public override string Dump()
    {
      var sb = new StringBuilder();
      sb.Append(base.Dump());
      sb.AppendLine("SelectFunction: " + SelectFunction);
      sb.AppendLine("ZoneNumber: " + ZoneNumber);
      sb.AppendLine("ChannelNumber: " + ChannelNumber);
      return sb.ToString();
    }

    #endregion
  }
}
