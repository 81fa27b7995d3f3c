/*
 * Decodes a compressed report that holds a chain of records, each with a timestamp and an optional
 * GPS point and event list, into ListData. The first record carries a flags byte and an absolute
 * big-endian time. Each later record starts with a variable-length time delta that is subtracted
 * from the previous time. Latitude and longitude are kept as running integers across all records:
 * the first point is absolute and every later point is a signed delta. The two UnPuck methods
 * update these through ref parameters.
 */
using System.Collections.Generic;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Messages.Swift.Data;
using GALVETIX.Swift.Messages.Swift.Event;
using GALVETIX.Swift.Proto;
using GALVETIX.Swift.Proto.Util;

namespace GALVETIX.Swift.Messages.SwiftV2.Messages
{
  public class MixedDataReportV4 : MixedDataReport
  {
    const byte c_TimeIsValidly = 0x80;
    const byte c_PresenceOfGpsFlag = 0x20;
    const byte c_PresenceOfEventFlag = 0x40;
    
    /// <summary>
    /// Parsing starts just after the message header. The flags byte there carries the GPS element
    /// set in its low nibble, time-valid at 0x80, event-present at 0x40 and GPS-present at 0x20.
    /// </summary>
    public MixedDataReportV4(byte[] data) : base(data)
    {
      int offset = HeaderLength;
      GpsElements = (GPSElements)(byte)(data[offset] & 0x0F);
      GPSData currentGpsData = null;
      List<SwiftEvent> eventData = null;
      int latitude = 0;
      int longitude = 0;
      var bitsFlag = data[offset++];
      var coordinateUTC = SwiftFormatter.ReadBeUInt32(data, ref offset);

      //Time is valid flag
      TimeIsValidly = (bitsFlag & c_TimeIsValidly) != 0; 
      bool firstPoint = false;

      //Read presence gpsData
      bool hasGpsData = (bitsFlag & c_PresenceOfGpsFlag) != 0;
      bool hasEvent = (bitsFlag & c_PresenceOfEventFlag) != 0;
      
      if (hasEvent)
        eventData = new List<SwiftEvent>();

      // Within one record, a GPS point can be followed only through an event's leading byte. When
      // no event is read, bitsFlag stays 0 and the loop ends. Each new point replaces
      // currentGpsData, so only the last point read is stored for the record.
      do
      {
        bitsFlag = 0;
        if (hasGpsData)
        {
          if (firstPoint)
            currentGpsData = UnPuckNextPointGpsData(data, ref offset, ref latitude, ref longitude);
          else
          {
            currentGpsData = UnPuckFirstPointGpsData(data, ref offset, ref latitude, ref longitude);
            firstPoint = true;
          }
        }
        if (hasEvent)
        {
          // The event's first byte is inspected before SwiftEvent.Parse consumes it. Its 0x20 and
          // 0x40 bits say whether another point or event follows in this record.
          bitsFlag = data[offset];
          eventData.Add(SwiftEvent.Parse(data, ref offset));
        }
        hasGpsData = (bitsFlag & c_PresenceOfGpsFlag) != 0;
        hasEvent = (bitsFlag & c_PresenceOfEventFlag) != 0;
      } while (hasEvent || hasGpsData);
      // The events are reversed, so the list is stored in the opposite order from how it was read.
      if (eventData != null)
        eventData.Reverse();
      ListData.Add(new MixedData(SwiftFormatter.IntToDateTime(coordinateUTC), currentGpsData, eventData));
      
      //Read next MixedData
      while (offset + 2 <= data.Length) 
      {
        currentGpsData = null;
        eventData = null;
        // The record's first byte is both its flags and the start of the variable-length time
        // field. UnPackU32varWflags is given a mask for that byte, and the loop continues while at
        // least 2 bytes remain.
        bitsFlag = data[offset];
        int length;
        coordinateUTC = coordinateUTC - 
          SwiftFormatter.UnPackU32varWflags(data, offset, SwiftFormatter.FirstByteMask.c_GpsTimeMask, out length);
        offset += length;
        //Read presence gpsData
        hasGpsData = (bitsFlag & c_PresenceOfGpsFlag) != 0;
        hasEvent = (bitsFlag & c_PresenceOfEventFlag) != 0;
        if (hasEvent)
          eventData = new List<SwiftEvent>();
        do
        {
          bitsFlag = 0;
          if (hasGpsData)
          {
            if (firstPoint)
              currentGpsData = UnPuckNextPointGpsData(data, ref offset, ref latitude, ref longitude);
            else
            {
              currentGpsData = UnPuckFirstPointGpsData(data, ref offset, ref latitude, ref longitude);
              firstPoint = true;
            }
          }
          if (hasEvent)
          {
            bitsFlag = data[offset];
            eventData.Add(SwiftEvent.Parse(data, ref offset));
          }
          hasGpsData = (bitsFlag & c_PresenceOfGpsFlag) != 0;
          hasEvent = (bitsFlag & c_PresenceOfEventFlag) != 0;
        } while (hasEvent || hasGpsData);
        if (eventData != null)
          eventData.Reverse();
        ListData.Add(new MixedData(SwiftFormatter.IntToDateTime(coordinateUTC), currentGpsData, eventData));

      }
    }

    protected GPSData UnPuckFirstPointGpsData(byte[] data, ref int offset, ref int latitude, ref int longitude)
    {
      const double c_Coefficient = 90d / 0x80000000;
      var gpsData = new GPSData();
      // Each 24-bit value becomes the top of a 32-bit value, with the low byte filled with 0x7F.
      // Later deltas are shifted by 8, so that low byte never changes.
      latitude = (int)SwiftFormatter.ReadBeUInt24(data, ref offset) << 8 | 0x7F;
      longitude = (int)SwiftFormatter.ReadBeUInt24(data, ref offset) << 8 | 0x7F;

      // Latitude is sign-magnitude, with 2^31 mapping to 90 degrees. Raw 0x400000 gives
      // 0x4000007F, which is about 45.0; raw 0xC00000 sets bit 31 and gives about -45.0.
      gpsData.Latitude = (latitude & 0x80000000) == 0 ?
                                   c_Coefficient * (latitude) :
                                  -c_Coefficient * (latitude & 0x7fffffff);

      // Longitude is two's complement, with 2^31 mapping to 180 degrees. Raw 0x400000 gives about
      // 90.0, and raw 0xC00000 gives about -90.0.
      gpsData.Longitude = c_Coefficient * 2 * longitude;
      if ((GpsElements & GPSElements.GPS_ELEMENT_SPEED_DIRECT)  != 0)
      {
        // Speed is one byte times 1.852, the knots-to-km/h factor. Direction is one byte in
        // 2-degree steps, so 45 gives 90.
        gpsData.SpeedHor = data[offset++] * 1.852;
        gpsData.Direction = (ushort)(data[offset++] * 2);
      }
      return gpsData;

    }
    protected GPSData UnPuckNextPointGpsData(byte[] data, ref int offset, ref int latitude, ref int longitude)
    {
      const double c_Coefficient = 90d / 0x80000000;
      var gpsData = new GPSData();
      int length;

      // Each signed varint delta is shifted into bits 8 and up, then added to the running value
      // left by the previous point.
      latitude += SwiftFormatter.UnPackS32var(data, offset, out length) << 8;
      offset += length;
      longitude += SwiftFormatter.UnPackS32var(data, offset, out length) << 8;
      offset += length;

      gpsData.Latitude = (latitude & 0x80000000) == 0 ?
                                   c_Coefficient * (latitude) :
                                  -c_Coefficient * (latitude & 0x7fffffff);

      gpsData.Longitude = c_Coefficient * 2 * longitude;
      if ((GpsElements & GPSElements.GPS_ELEMENT_SPEED_DIRECT) != 0)
      {
        gpsData.SpeedHor = data[offset++] * 1.852;
        gpsData.Direction = (ushort)(data[offset++] * 2);
      }

      return gpsData;
    }
  }
}
