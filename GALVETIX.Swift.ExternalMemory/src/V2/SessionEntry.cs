/*
 * Decodes session records of the version 2 external memory in two layouts. TimePointLe and
 * TimePointBe each read one framed record: a 4-byte tick, a 2-byte length, a flag byte, a checksum
 * byte and then the payload. They check the payload checksum and split the payload into an
 * optional 8-byte GPS point and a run of events; the two differ only in header byte order and in
 * how event errors are handled. GetPoints instead reads a packed stream in which times and
 * positions are deltas against the previous point and flag bits mark which parts follow. ToString
 * and Dump format an entry for text output.
 */
using System;
using System.Collections.Generic;
using System.Text;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Proto.Util;

namespace GALVETIX.Swift.ExternalMemory.V2
{
  public class SessionEntry
  {
    private const int c_gpsDataLen = 8;
    private byte m_flags;
    protected byte[] Data;
    /// <summary>
    /// Seconds since SwiftFirstDay. Only GetPoints sets it, so entries from TimePointLe or
    /// TimePointBe keep 0xFFFFFFFF and report Time as DateTime.MinValue.
    /// </summary>
    public uint NTime = 0xFFFFFFFF;
    public int Offset;

    public DateTime Time
    {
      get { return NTime != uint.MaxValue ? Messages.SwiftV2.SwiftMessage.SwiftFirstDay.AddSeconds(NTime) : DateTime.MinValue; }
    }

    public uint Tick { get; private set; }
    public GPSData GpsPoint { get; private set; }
    public List<SwiftEvent> ListEvents { get; private set; }

    /// <summary>
    /// An all-ones tick returns null and leaves offset unchanged.
    /// </summary>
    public static SessionEntry TimePointLe(byte[] data, ref int offset, bool ignoreCrc = false)
    {
      var readOffset = offset;
      
      uint tick = SwiftFormatter.ReadLeUInt32(data, ref readOffset);
      if (tick == 0xFFFFFFFF)
        return null;

      var len = SwiftFormatter.ReadLeUInt16(data, ref readOffset);
      var flags = data[readOffset++];
      var crc = data[readOffset++];

      SessionEntry sessionEntry;
      // The checksum byte is compared with the low byte of the CRC-16 over len payload bytes, and
      // a length that runs past the buffer fails the same way.
      if (readOffset + len > data.Length || crc != (byte)SwiftFormatter.calc_crc16(data, readOffset, len))
      {
        if (ignoreCrc)
        {
          sessionEntry = new ErrorSessionEntry { Offset = offset, Tick = tick, m_flags = flags };
          // Advancing by a single byte makes the next call try the following byte as a header
          // start.
          offset++;
          return sessionEntry;
        }
        throw new ArgumentOutOfRangeException("CRC Error at offset == " + offset);
      }

      sessionEntry = new SessionEntry();
      sessionEntry.Offset = offset;
      sessionEntry.Tick = tick;
      sessionEntry.m_flags = flags;
      sessionEntry.Data = new byte[len];

      // The payload starts after the 8-byte header: 4 tick bytes, 2 length bytes, the flags and
      // the checksum.
      Array.Copy(data, offset + 8, sessionEntry.Data, 0, len);
      offset += 8 + len;

      int payloadOffset = 0;
      // Here a clear 0x20 bit means a GPS point is present; GetPoints uses the opposite sense.
      if ((sessionEntry.m_flags & 0x20) == 0)
      {
        sessionEntry.GpsPoint = UnPuckGpsData(sessionEntry.Data, payloadOffset);
        payloadOffset += c_gpsDataLen;
      }
      else
      {
        sessionEntry.GpsPoint = null;
      }
      // A clear 0x40 bit means the rest of the payload is a sequence of events.
      if ((sessionEntry.m_flags & 0x40) == 0)
      {
        sessionEntry.ListEvents = new List<SwiftEvent>();
        while (payloadOffset < len)
        {
          // A failing event is dropped without a message; if Parse throws before advancing
          // payloadOffset, this loop does not end.
          try
          {
            var evt = SwiftEvent.Parse(sessionEntry.Data, ref payloadOffset);
            sessionEntry.ListEvents.Add(evt);
          }
          catch (Exception)
          {
          }
        }
      }
      return sessionEntry;
    }

    public static SessionEntry TimePointBe(byte[] data, ref int offset, bool ignoreCrc = false)
    {
      var readOffset = offset;
      uint tick = SwiftFormatter.ReadBeUInt32(data, ref readOffset);
      if (tick == 0xFFFFFFFF)
        return null;

      var len = SwiftFormatter.ReadBeUInt16(data, ref readOffset);
      var flags = data[readOffset++];
      var crc = data[readOffset++];

      SessionEntry sessionEntry;
      if (readOffset + len > data.Length || crc != (byte)SwiftFormatter.calc_crc16(data, readOffset, len))
      {
        if (ignoreCrc)
        {
          sessionEntry = new ErrorSessionEntry { Offset = offset, Tick = tick, m_flags = flags };
          offset++;
          return sessionEntry;
        }
        throw new ArgumentOutOfRangeException("CRC Error at offset == " + offset);
      }

      sessionEntry = new SessionEntry();
      sessionEntry.Offset = offset;
      sessionEntry.Tick = tick;
      sessionEntry.m_flags = flags;
      sessionEntry.Data = new byte[len];

      Array.Copy(data, offset + 8, sessionEntry.Data, 0, len);
      offset += 8 + len;

      int payloadOffset = 0;
      if ((sessionEntry.m_flags & 0x20) == 0)
      {
        sessionEntry.GpsPoint = UnPuckGpsData(sessionEntry.Data, payloadOffset);
        payloadOffset += c_gpsDataLen;
      }
      else
      {
        sessionEntry.GpsPoint = null;
      }
      if ((sessionEntry.m_flags & 0x40) == 0)
      {
        sessionEntry.ListEvents = new List<SwiftEvent>();
        while (payloadOffset < len)
        {
          // Unlike TimePointLe, this loop lets an exception from SwiftEvent.Parse propagate to the
          // caller.
          sessionEntry.ListEvents.Add(SwiftEvent.Parse(sessionEntry.Data, ref payloadOffset));
        }
      }
      return sessionEntry;
    }

    /// <summary>
    /// Reads packed points until one byte is left, advancing offset. It modifies data in place by
    /// clearing bits 0x60 of each point's first byte.
    /// </summary>
    public static List<SessionEntry> GetPoints(byte[] data, ref int offset)
    {
      var listSessionEntries = new List<SessionEntry>();
      
      uint lastTime = 0;
      int prevLatitude = 0;
      int prevLongitude = 0;
      
      while (offset < data.Length-1)
      {
        var gpsPoint = new SessionEntry();
        listSessionEntries.Add(gpsPoint);

        gpsPoint.m_flags = data[offset];
        // The flag bits share the first byte with the packed time delta, so they are cleared
        // before UnPackU32var reads the delta.
        data[offset] = (byte) (data[offset] & ~0x60);

        // Times are cumulative: deltas of 100 and then 5 give NTime values of 100 and 105.
        gpsPoint.NTime = SwiftFormatter.UnPackU32var(data, ref offset) + lastTime;
        lastTime = gpsPoint.NTime;

        // Here a set 0x20 bit means a GPS point follows. prevLatitude and prevLongitude carry the
        // running position from one point to the next.
        if ((gpsPoint.m_flags & 0x20) != 0)//not null
        {
          gpsPoint.GpsPoint = UnPuckGpsData(data, ref offset, ref prevLatitude, ref prevLongitude);
        }
        
        if ((gpsPoint.m_flags & 0x40) != 0)//not null
        {
          gpsPoint.ListEvents = new List<SwiftEvent>();
          byte evType;
          // The first byte of each event carries a 0x40 continuation bit, and a set bit means
          // another event follows.
          do
          {
            evType = data[offset];
            gpsPoint.ListEvents.Add(SwiftEvent.Parse(data, ref offset));
          } while ((evType & 0x40) != 0);
        }
      }
      return listSessionEntries;
    }

    /// <summary>
    /// Reads 8 bytes from a copy of offset: a 3-byte latitude, a 3-byte longitude, a speed byte and
    /// a direction byte, matching c_gpsDataLen.
    /// </summary>
    internal static GPSData UnPuckGpsData(byte[] data, int offset)
    {
      double X = 45.0 / (1 << 30);

      //Parse Packet
      GPSData gpsData = new GPSData();

      // Each 24-bit value fills bits 8 to 31, and the low byte is set to 0x7F. For example, raw
      // 0x400000 becomes 0x4000007F, which gives a latitude of 45 + 127 * X, about 45.0000053.
      int lat0 = (int)(SwiftFormatter.ReadBeUInt24(data, ref offset)) << 8 | ((1 << 7) - 1);
      int lon0 = (int)(SwiftFormatter.ReadBeUInt24(data, ref offset)) << 8 | ((1 << 7) - 1);

      // Latitude treats bit 31 as a sign over a 31-bit magnitude, while longitude uses the int as
      // it is, so bit 31 gives a two's-complement negative value.
      gpsData.Latitude = (lat0 & 0x80000000) == 0 ? (X * lat0) : (-X * (lat0 & 0x7FFFFFFF));
      gpsData.Longitude = X * 2 * lon0;

      gpsData.SpeedHor = data[offset++] * 1.852;
      gpsData.Direction = (UInt16)(data[offset] * 2);

      return gpsData;
    }

    /// <summary>
    /// Delta form used by GetPoints. A stored position of 0,0 makes it read absolute 24-bit values.
    /// Otherwise it adds signed variable-length deltas, shifted left by 8, to the running values
    /// the caller holds. No speed or direction is read here.
    /// </summary>
    protected static GPSData UnPuckGpsData(byte[] data, ref int offset, ref int latitude, ref int longitude)
    {
      double X = 45.0 / (1 << 30);

      //Parse Packet
      GPSData gpsData = new GPSData();

      if (latitude == 0 && longitude == 0)
      {
        latitude = (int) (SwiftFormatter.ReadBeUInt24(data, ref offset))<<8 | ((1 << 7) - 1);
        longitude = (int) (SwiftFormatter.ReadBeUInt24(data, ref offset))<<8 | ((1 << 7) - 1);
      }
      else
      {
        int len;
        latitude += SwiftFormatter.UnPackS32var(data, offset, out len)<<8;
        offset += len;
        longitude += SwiftFormatter.UnPackS32var(data, offset, out len)<<8;
        offset += len;
      }
      gpsData.Latitude = (latitude & 0x80000000) == 0 ? (X * latitude) : (-X * (latitude & 0x7FFFFFFF));
      gpsData.Longitude = X * 2 * longitude;

      return gpsData;
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder();

      sb.AppendFormat("Tick: {0}\t ", Tick);
      sb.AppendFormat("Time: {0}\t ", Time);
      if (GpsPoint!=null)
        sb.AppendFormat("{0}\t ", GpsPoint);
      if(ListEvents!=null)
        foreach (var se in ListEvents)
        {
          sb.AppendFormat("{0}\t ", se);
        }

      return sb.ToString();
    }

    /// <summary>
    /// Prefixes ToString with the record's start offset as 8 hex digits.
    /// </summary>
    public virtual string Dump()
    {
      StringBuilder sb = new StringBuilder();

      sb.AppendFormat("[{0:X8}] {1}", Offset, ToString());

      return sb.ToString();
    }
  }
}
