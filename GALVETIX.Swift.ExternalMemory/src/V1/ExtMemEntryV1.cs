/*
 * Decodes one fixed 16-byte record of the version 1 external memory into either a GPS entry or an
 * event entry. Create reads the 4-byte time at the block start and uses byte 14 to choose the
 * kind: non-zero means GPS and zero means event. It fills the matching subclass, then stamps the
 * raw time and a checksum result on the entry. The caller's offset moves past the block whenever a
 * full, non-blank block is present, even if no entry is built. Crc is the additive checksum over
 * the first 15 bytes, which Create compares against byte 15.
 */
using System;
using System.Collections.Generic;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Messages.Swift.Data;
using GALVETIX.Swift.Messages.Swift.Event;

namespace GALVETIX.Swift.ExternalMemory.V1
{
  public abstract class ExtMemEntryV1
  {
    public const int MaxMemSize = 8323071;
    public const byte DataBlockSize = 16;

    /// <summary>
    /// Raw coordinate scale: a raw latitude of 1 &lt;&lt; 30 gives 45.0, and longitude uses twice
    /// this factor, so the same raw value gives 90.0.
    /// </summary>
    public const double X = 45.0 / (1 << 30);
    private uint m_infoTimeElement = 0;
    /// <summary>
    /// Byte 14 of the block decides GPS versus event, and a GPS entry keeps it, exposed by
    /// GpsInfoEntryV1 as GpsAccuransy.
    /// </summary>
    protected byte CRmc;
    public byte CheckSum;
    public bool IsGps { get { return CRmc > 0; } }
    public bool IsEvent { get { return CRmc < 1; } }
    public bool IsValidCrc { get; private set; }

    /// <summary>
    /// Falls back to DateTime.MaxValue when the raw value cannot be converted; ExternalMemoryV1
    /// uses that value to label a block as unparsed.
    /// </summary>
    public DateTime DatetimeInfo
    {
      get
      {
        try
        {
          return SwiftFormatter.IntToDateTime(m_infoTimeElement);
        }
        catch
        {
          return DateTime.MaxValue;
        }
      }
      set
      {
        try
        {
          m_infoTimeElement = SwiftFormatter.DateTimeToInt(value);
        }
        catch
        {
          m_infoTimeElement = SwiftFormatter.DateTimeToInt(DateTime.MaxValue);
        }
      }
    }

    public static ExtMemEntryV1 Create(byte[] buf, ref int offset, ParseModes mode, List<SwiftEventTypes> eventFilter)
    {
      // If no full block is left, null is returned and offset does not move.
      if (offset + DataBlockSize > buf.Length)
        return null;

      ExtMemEntryV1 memData = null;

      byte readCheckSum = buf[offset + 15];

      uint infoTime = BitConverter.ToUInt32(buf,offset);
      if(infoTime==0xFFFFFFFF)//Skip Empty block
        return null;

      var crmc = buf[offset + 14];

      bool parseGps = ((byte) mode & (byte) ParseModes.Gps) > 0;
      // A GPS block read in a mode without the Gps flag, or an event block whose type is not in
      // eventFilter, leaves memData null, but offset still advances below.
      if (crmc > 0 & parseGps)
      {
        memData = new GpsInfoEntryV1();
        int memoff = offset+4;

        var latitude = SwiftFormatter.ReadLeUInt32(buf, ref memoff);
        var longitude = SwiftFormatter.ReadLeUInt32(buf, ref memoff);
        
        ((GpsInfoEntryV1)memData).LatitudeElement = (latitude & 0x80000000) == 0 ? (X * latitude) : (-X * (latitude & 0x7FFFFFFF));
        ((GpsInfoEntryV1)memData).LongitudeElement =  2*X*longitude;

        ((GpsInfoEntryV1)memData).SpeedHor = buf[offset + 12]*1.852; //*1.852 Knots->Km/h
        ((GpsInfoEntryV1)memData).Direction = buf[offset + 13]*2; //* 2 = 360 Degrees
        ((GpsInfoEntryV1)memData).CRmc = crmc;
      }
      var parseEvent = ((byte)mode & (byte)ParseModes.Events) > 0;
      // eventFilter must be non-null whenever events are parsed, because Contains is called on it.
      if (crmc == 0 && parseEvent)
      {
        SwiftEventTypes sevent = (SwiftEventTypes) buf[offset + 12];
        if (eventFilter.Contains(sevent))
        {
          memData = new EventInfoEntryV1
          {
            Event = (byte) sevent,
            EventState = BitConverter.ToUInt32(buf, offset + 4),
            EventState2 = BitConverter.ToUInt32(buf, offset + 8),
            Priority = buf[offset + 13]
          };
        }
      }
      

      if (memData != null)
      {
        memData.m_infoTimeElement = infoTime;
        // The checksum covers bytes 0 to 14, and byte 15 holds the stored value.
        byte nCrc = Crc(buf, offset, DataBlockSize - 1);
        memData.IsValidCrc = nCrc == readCheckSum;
      }
      offset += ExtMemEntryV1.DataBlockSize;
      return memData;
    }

    /// <summary>
    /// Sums len bytes from offset, seeded with 0xFE and wrapping at 256: bytes summing to 3 give
    /// 0xFE + 3 = 0x101, kept as 0x01.
    /// </summary>
    public static byte Crc(byte[] pcBlock, int offset,int len)
    {
      byte bCrc = 0xFE;

      for (var i = offset; i < offset + len; i++)
      {
        bCrc += pcBlock[i];
      }
      return bCrc;
    }
  }
}
