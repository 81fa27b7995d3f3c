using System.Collections.Generic;
using System.Text;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Proto;
using GALVETIX.Swift.Proto.Util;

namespace GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios.History
{
  /// <summary>
  /// A page of recorded history (GetHistory, GetHistoryWithSpeed). Payload: the time of the page
  /// (in the SwiftFormatter.DateTimeToInt form, as a packed varint), then records, then one last
  /// byte that is non-zero on the final page. A record starts with a flag byte that also holds the
  /// start of a packed time step added to the running time; flag 0x20 says a GPS block follows (the first
  /// one in full, later ones as deltas, see UnPuckGpsData), flag 0x40 says events follow, each
  /// event's own first byte saying whether another follows.
  /// </summary>
  public class SwiftDeviceHistoryReply : SwiftDeviceOperationReply
  {
    const byte c_PresenceOfGpsFlag = 0x20;
    const byte c_PresenceOfEventFlag = 0x40;

    public SwiftDeviceHistoryReply(byte[] data) : base(data)
    {
      int pos = 0;
      uint time = SwiftFormatter.UnPackU32var(Payload, ref pos);
      int latitude = 0;
      int longitude = 0;
      bool speedDirection = Opcode == SwiftOpcodes.GetHistoryWithSpeed;
      while (pos < Payload.Length - 1)
      {
        byte flags = Payload[pos];
        int length;
        time += SwiftFormatter.UnPackU32varWflags(Payload, pos, SwiftFormatter.FirstByteMask.c_GpsTimeMask, out length);
        pos += length;
        GPSData gps = null;
        List<SwiftEvent> events = null;
        if ((flags & c_PresenceOfGpsFlag) != 0)
          gps = UnPuckGpsData(Payload, ref pos, ref latitude, ref longitude, speedDirection);
        if ((flags & c_PresenceOfEventFlag) != 0)
        {
          events = new List<SwiftEvent>();
          byte eventFlags;
          do
          {
            eventFlags = Payload[pos];
            events.Add(SwiftEvent.Parse(Payload, ref pos));
          } while ((eventFlags & c_PresenceOfEventFlag) != 0);
        }
        ListData.Add(new MixedData(SwiftFormatter.IntToDateTime(time), gps, events));
      }
      Completed = pos < Payload.Length && Payload[pos] != 0;
    }

    public List<MixedData> ListData { get; } = new List<MixedData>();

    public bool Completed { get; }

    /// <summary>
    /// Reads a GPS block. While latitude and longitude are both zero the block holds the point in
    /// full (24-bit latitude and longitude, as in MixedDataReportV4); after that it holds signed
    /// packed deltas from the point before. Latitude 2^31 units are 90 degrees with the top bit as
    /// sign, longitude is signed with 2^31 units for 180 degrees. With speedDirection a speed byte
    /// (knots) and a direction byte (2-degree steps) follow.
    /// </summary>
    public static GPSData UnPuckGpsData(byte[] data, ref int offset, ref int latitude, ref int longitude, bool speedDirection)
    {
      const double c_Coefficient = 90d / 0x80000000;
      var gpsData = new GPSData();
      if (latitude == 0 && longitude == 0)
      {
        latitude = (int)SwiftFormatter.ReadBeUInt24(data, ref offset) << 8 | 0x7F;
        longitude = (int)SwiftFormatter.ReadBeUInt24(data, ref offset) << 8 | 0x7F;
      }
      else
      {
        int length;
        latitude += SwiftFormatter.UnPackS32var(data, offset, out length) << 8;
        offset += length;
        longitude += SwiftFormatter.UnPackS32var(data, offset, out length) << 8;
        offset += length;
      }
      gpsData.Latitude = (latitude & 0x80000000) == 0 ? c_Coefficient * latitude : -c_Coefficient * (latitude & 0x7fffffff);
      gpsData.Longitude = c_Coefficient * 2 * longitude;
      if (speedDirection)
      {
        gpsData.SpeedHor = data[offset++] * 1.852;
        gpsData.Direction = (ushort)(data[offset++] * 2);
      }
      return gpsData;
    }

    protected override void DumpAppend(StringBuilder sb)
    {
      base.DumpAppend(sb);
      sb.AppendLine("Completed: " + Completed);
      foreach (MixedData item in ListData)
        sb.AppendLine(item.ToString());
    }
  }
}
