/*
 * Decodes a GPS and/or event record of the V4 GOB memory. It reads an optional short GPS point
 * when the entry type has the Gps flag, then reads events for as long as the last type read has
 * the Event flag. Location and ListEvents are exposed through the location entry interfaces that
 * ExternalMemoryGobV4.GetLocationPoints collects.
 */
using System;
using System.Collections.Generic;
using System.Text;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.ExternalMemory.Objects;
using GALVETIX.Swift.Proto.Util;

namespace GALVETIX.Swift.ExternalMemory.V4.GOB
{
  public class LocationEntry : SessionEntry, ILocationTickEntry, ILocationEntry
  {
    public LocationEntry(ushort length, uint tick, SessionEntryTypes entryType, byte[] data, ref int offset, int startOffset)
      : base(length, tick, entryType, startOffset)
    {
      ListEvents = new List<SwiftEvent>();
      if (entryType.HasFlag(SessionEntryTypes.Gps))
        Location = UnPuckGpsData(data, ref offset);

      SessionEntryTypes lastSessionEntryType = entryType;
      // After the first pass, the loop tests the first byte of the event just parsed, read as an
      // entry type, so that byte's Event flag decides whether another event follows.
      while (lastSessionEntryType.HasFlag(SessionEntryTypes.Event))
      {
        lastSessionEntryType = (SessionEntryTypes)data[offset];
        ListEvents.Add(SwiftEvent.Parse(data, ref offset));
      }
    }

    public LocationPoint Location { get; }
    public List<SwiftEvent> ListEvents { get; }

    public override string ToString()
    {
      var sb = new StringBuilder();
      sb.AppendFormat(string.Format("[{0:x8}, {1,5}] Tick: 0x{2:x8}, {3} ", Offset, Length, Tick, Location));
      foreach (var ev in ListEvents)
      {
        sb.AppendFormat(string.Format("{0}, ", ev));
      }
      sb.AppendFormat((ErrorMessage ?? ""));
      return sb.ToString();
    }

    internal static LocationPoint UnPuckGpsData(byte[] data, ref int offset)
    {
      double X = 45.0 / (1 << 30);

      //Parse Packet
      var gpsData = new LocationPoint();

      int lat0 = (int)(SwiftFormatter.ReadBeUInt24(data, ref offset)) << 8 | ((1 << 7) - 1);
      int lon0 = (int)(SwiftFormatter.ReadBeUInt24(data, ref offset)) << 8 | ((1 << 7) - 1);

      gpsData.Latitude = (lat0 & 0x80000000) == 0 ? (X * lat0) : (-X * (lat0 & 0x7FFFFFFF));
      gpsData.Longitude = X * 2 * lon0;

      //Сокращенный формат
      gpsData.SpeedHor = data[offset++] * 1.852;
      // The direction byte is present only when the speed byte is non-zero, so a point takes 7
      // bytes at zero speed and 8 otherwise.
      gpsData.Direction = (gpsData.SpeedHor != 0) ? (UInt16)(data[offset++] * 2) : (UInt16)0;

      return gpsData;
    }

    

  }
}
