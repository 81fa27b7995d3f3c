using System;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.ExternalMemory.V4.GOB
{
  /// <summary>
  /// One entry of a session fragment: a 7-byte little-endian header (4 tick, 2 length, 1 type)
  /// followed by Length bytes that the type decodes.
  /// </summary>
  public abstract class SessionEntry : ISessionEntry
  {
    protected SessionEntry(ushort length, uint tick, SessionEntryTypes entryType, int startOffset)
    {
      Length = length;
      Tick = tick;
      EntryType = entryType;
      Offset = startOffset;
    }

    /// <summary>
    /// Physical start offset of the entry header in the host file
    /// </summary>
    public int Offset { get; }

    /// <summary>
    /// Data bytes after the header
    /// </summary>
    public ushort Length { get; }

    public uint Tick { get; }

    public SessionEntryTypes EntryType { get; }

    /// <summary>
    /// Set by the fragment from its own time; null when the fragment time is unknown.
    /// </summary>
    public DateTime? DateTimeInfo { get; internal set; }

    public string ErrorMessage { get; internal set; }

    /// <summary>
    /// Reads one entry and leaves offset just after it. A type that is neither a call nor a
    /// location gives an ErrorEntry, and its Length bytes are skipped.
    /// </summary>
    internal static SessionEntry Parse(byte[] data, ref int offset)
    {
      int startOffset = offset;
      uint tick = SwiftFormatter.ReadLeUInt32(data, ref offset);
      ushort length = SwiftFormatter.ReadLeUInt16(data, ref offset);
      var entryType = (SessionEntryTypes)data[offset++];

      switch (entryType)
      {
        case SessionEntryTypes.PrivateCall:
        case SessionEntryTypes.GroupCall:
        case SessionEntryTypes.PrivateCall1:
        case SessionEntryTypes.GroupCall1:
          return new AudioCallEntry(length, tick, entryType, data, ref offset, startOffset);

        case SessionEntryTypes.Gps:
        case SessionEntryTypes.Event:
        case SessionEntryTypes.GpsAndEvent:
          return new LocationEntry(length, tick, entryType, data, ref offset, startOffset);

        default:
          offset += length;
          return new ErrorEntry(length, tick, entryType, startOffset, string.Format("Unknown entry type 0x{0:X2}", (byte)entryType));
      }
    }

    /// <summary>
    /// True when the entry at offset was never written: erased flash reads 0xFFFFFFFF as tick.
    /// </summary>
    internal static bool PeekEmpty(byte[] data, int offset)
    {
      return SwiftFormatter.ReadLeUInt32(data, offset) == 0xFFFFFFFF;
    }

    /// <summary>
    /// CRC-8 with the reflected polynomial 0x8C and start value 0, as the device firmware
    /// computes it; the single byte 0x01 gives 0x5E.
    /// </summary>
    internal static byte Crc8(byte[] data, int offset, int length)
    {
      byte crc = 0;
      for (var i = offset; i < offset + length; i++)
      {
        byte b = data[i];
        for (var bit = 0; bit < 8; bit++)
        {
          bool mix = ((crc ^ b) & 0x01) != 0;
          crc >>= 1;
          if (mix)
            crc ^= 0x8C;
          b >>= 1;
        }
      }
      return crc;
    }
  }
}
