/*
 * Parses one fragment of a session log stored in flash pages of SectorSize bytes. Parse reads an
 * 18-byte header, then reads entries until the fragment end, and moves the caller's offset to
 * where the next fragment should start. An erased or zeroed header produces an empty fragment, and
 * parsing skips to the next page. A bad length or an exception produces an error fragment. Each
 * entry's time is the header's base time plus the tick distance from the header tick. The page
 * helpers at the end do the offset arithmetic for these skips.
 */
using System;
using System.IO;
using GALVETIX.Swift.Backbone;


namespace GALVETIX.Swift.ExternalMemory.V4.GOB
{
    /// <summary>
    /// Raw data + Seccion array of entries
    /// </summary>
    public abstract class SessionFragmentBase : HistoryData, ISessionEntry
    {
        #region Data

        /// <summary>
        /// Must stay a power of two, because NextPage, AlignToPage and PageFreeSpace mask with
        /// SectorSize - 1. The 64 KiB page of ExternalMemoryGobV4, 0x10000.
        /// </summary>
        internal const int SectorSize = ExternalMemoryGobV4.Df64KSectorSize;

        /// <summary>
        /// 0xEE matches none of the named entry types, so the ErrorEntry records that Parse adds
        /// can be told apart from parsed entries.
        /// </summary>
        internal const SessionEntryTypes ErrorEntryType = (SessionEntryTypes)0xEE;

        /// <summary>
        /// Fixed-layout fragment header: tick, last tick, length, type byte, stored CRC byte and
        /// UNIX time, all little-endian.
        /// </summary>
        internal class Header
        {
            #region Data

            public int StartOffset { get; set; }

            /// <summary>
            /// 4 + 4 + 4 + 1 + 1 + 4 bytes, matching the reads in Parse.
            /// </summary>
            internal const byte Size = 18;

            /// <summary>
            /// An erased length field of 0xFFFFFFFF becomes -1 once Parse casts it to int.
            /// </summary>
            internal const int UnknownLength = -1;
            internal const UInt32 UnknownTime = 0xFFFFFFFF;

            /// <summary>
            /// Fragment tick
            /// </summary>
            internal UInt32 Tick { get; private set; }
            
            internal UInt32 LastTick { get; private set; }

            internal int FragmentLength { get; private set; }

            internal SessionFragmentTypes FragmentType { get; private set; }

            /// <summary>
            /// Second in fragment (UNIX time)
            /// </summary>
            internal uint TimeU32 { get; private set; }

            /// <summary>
            /// crc8 calculated on the first 4 bytes of the header
            /// </summary>
            internal byte CalculatedCrc { get; private set; }

            /// <summary>
            /// crc8 received in file, after the FragmentType field
            /// </summary>
            internal byte StoredCrc { get; private set; }

            #endregion Data

            #region Construct. Methods
            public Header(int startOffset, int fragmentLength, SessionFragmentTypes fragmentType, UInt32 tick, uint timeU32, UInt32 lastTick, byte storedCrc = 0, byte calculatedCrc = 0)
            {
                StartOffset = startOffset;
                FragmentLength = fragmentLength;
                FragmentType = fragmentType;
                Tick = tick;
                LastTick = lastTick;
                TimeU32 = timeU32;
                CalculatedCrc = calculatedCrc;
                StoredCrc = storedCrc;
            }

            public override string ToString()
            {
                return String.Format("Fragment [0x{0:X8}], Length: {1} B, Type: {2}", StartOffset, FragmentLength, FragmentType);
            }
            #endregion

            #region Parse

            internal static Header Parse(byte[] data)
            {
                // Parses a header that starts at index 0 of the buffer.
                int offset = 0;
                return Parse(data, ref offset);
            }

            internal static Header Parse(byte[] data, ref int offset)
            {
                int startOffset = offset;

                // Computed before any read advances offset, so it covers the first four bytes of
                // this header.
                byte calculatedCrc = SessionEntry.Crc8(data, offset, 4);

                uint tick = SwiftFormatter.ReadLeUInt32(data, ref offset);
                uint lastTick = SwiftFormatter.ReadLeUInt32(data, ref offset);
                // The cast to int turns an erased 0xFFFFFFFF into -1, which is what the
                // UnknownLength checks compare against.
                int fragmentLength = (int)SwiftFormatter.ReadLeUInt32(data, ref offset);
                SessionFragmentTypes fragmentType = (SessionFragmentTypes)data[offset++];
                byte storedCrc = data[offset++];

                uint timeU32 = SwiftFormatter.ReadLeUInt32(data, ref offset);

                // Check for empty data
                if (tick == UnknownTime && fragmentLength == UnknownLength && fragmentType == (SessionFragmentTypes)0xFF && timeU32 == UnknownTime)
                {
                    // Data not saved don't contains fragment. Flash memory contains 0xFF.
                    return null;
                }

                // A fully zeroed header also counts as no fragment.
                if (tick == 0 && fragmentLength == 0 && (byte)fragmentType == 0 && timeU32 == 0)
                {
                    // No data
                    return null;
                }

                // A CRC mismatch does not reject the header: only the time is replaced by
                // UnknownTime, and the length, type and ticks are still used.
                if (calculatedCrc != storedCrc)
                {
                    timeU32 = UnknownTime;
                }

                return new Header(startOffset, fragmentLength, fragmentType, tick, timeU32, lastTick, storedCrc, calculatedCrc);
            }

            #endregion Parse
        }

        #endregion Data

        #region Construct. Methods

        internal SessionFragmentBase(int startOffset, int length)
        {
            StartOffset = startOffset;
            Length = length;
        }

        internal SessionFragmentBase(Header header)
        {
            StartOffset = header.StartOffset;
            Length = header.FragmentLength;
        }

        public abstract uint Tick { get; }

        public abstract DateTime? DateTimeInfo { get; }

        public abstract void TxtDump(StreamWriter sb);

        #endregion Construct. Methods

        #region Properties

        /// <summary>
        /// Physical start offset in the host file
        /// </summary>
        public int StartOffset { get; private set; }

        public int Length { get; protected set; }

        public override string ToString()
        {
            return String.Format("Fragment [0x{0:X8}], Length: {1} B", StartOffset, Length);
        }

        #endregion Properties

        #region Parse
        /// <summary>
        /// Parse current fragment data
        /// </summary>
        /// <param name="data">Data rray</param>
        /// <param name="offset">Fragmet start offset. After method call contains next fragment start offset.</param>
        /// <param name="lastTick"></param>
        /// <returns>Fragment if data found, NULL - if not found</returns>
        internal static SessionFragmentBase Parse(byte[] data, ref int offset, ref UInt32 lastTick)
        {
            // Kept so empty and error fragments can report the span from the fragment start to
            // wherever parsing stopped.
            int entryOffset = offset;

            try
            {
                var header = Header.Parse(data, ref offset);

                if (header == null)
                {
                    // No header here, so the rest of the page is skipped: a header read at 0x10000
                    // leaves offset 0x10012, NextPage gives 0x20000, and the empty fragment spans
                    // 0x10000 bytes.
                    offset = NextPage(offset);
                    return new SessionEmptyFragment(entryOffset, offset - entryOffset , "Unexpected empty frame");
                }

                // Entries begin right after the header, so the end is the header end plus the
                // stored length.
                int fragmentEndOffset = offset + header.FragmentLength;

                // Valid lengths run from 0 to SectorSize - 18, because a fragment must fit in one
                // page with its header. The only exception is an unclosed fragment whose length
                // was never written, -1.
                if (header.FragmentLength < 0 || header.FragmentLength > SectorSize - Header.Size)
                {
                    if (header.FragmentType != SessionFragmentTypes.NotClosedFragment ||
                        header.FragmentLength != Header.UnknownLength)
                    {
                        // Give up
                        offset = NextPage(offset);
                        return new SessionErrorFragment(
                            header,
                            String.Format("Invalid fragment length {0}", header.FragmentLength),
                            header.StartOffset + sizeof(uint));
                    }

                    // Empty space from offset to next page
                    fragmentEndOffset = AlignToPage(offset) + SectorSize;
                }

                // The caller's lastTick goes by reference, so whatever the fragment stores in it
                // carries over to the next Parse call.
                var fragment = new SessionFragment(header, ref lastTick);
                // May be null; entries then keep no time of their own.
                DateTime? basetime = fragment.DateTimeInfo;

                bool isEmptyData = false;

                UInt32 lastEntryTick = 0;

                // A do-while always reads at least one entry, even when the end offset equals the
                // start offset.
                do
                {
                    // Only an unclosed fragment has no known end, so erased space is the only sign
                    // that its entries have run out.
                    if (header.FragmentType == SessionFragmentTypes.NotClosedFragment &&
                        header.FragmentLength == Header.UnknownLength)
                    {
                        if (SessionEntry.PeekEmpty(data, offset))
                        {
                            isEmptyData = true;
                            // The continue jumps to the loop condition, which is now false, so the
                            // loop ends without reading the erased bytes.
                            continue;
                        }
                    }

                    var entry = SessionEntry.Parse(data, ref offset);

                    if (basetime.HasValue)
                    {
                        // Entry time = fragment time + delay in seconds from fragment beginning
                        entry.DateTimeInfo = basetime.Value.AddSeconds(entry.Tick - header.Tick);
                    }

                    // A tick lower than the previous entry's tick only marks that entry; it is
                    // still added. lastEntryTick starts at 0, so the first entry is never marked.
                    if (lastEntryTick > entry.Tick)
                    {
                        entry.ErrorMessage = ", Error: invalid tick";
                    }

                    lastEntryTick = entry.Tick;

                    fragment.Entries.Add(entry);
                } while (offset < fragmentEndOffset && !isEmptyData);

                // A non-last fragment with zero length is recorded as an error entry, but the
                // fragment is still returned.
                if (header.FragmentLength == 0 && header.FragmentType == SessionFragmentTypes.NotLastFragment)
                {
                    fragment.Entries.Add(new ErrorEntry(0, 0, ErrorEntryType, offset, "(header.FragmentLength == 0) && (header.FragmentType == SessionFragmentTypes.NotLastFragment)"));
                }

                // An entry read overran or stopped short of the stored length. Forcing offset to
                // the stated end keeps the next Parse call on the next fragment's header. After
                // erased data, offset instead stays at the erased bytes.
                if (offset != fragmentEndOffset && !isEmptyData)
                {
                fragment.Entries.Add(new ErrorEntry(0, 0, ErrorEntryType, offset,
                        String.Format("Session content offset {0:X8} != session end offset {1:X8}", offset,
    fragmentEndOffset)));
                    // Required recovery of file offset
                    offset = fragmentEndOffset;
                }

                return fragment;
            }
            catch (Exception error)
            {
                // Any failure becomes an error fragment covering what was consumed, and offset
                // stays where the failure left it.
                return new SessionErrorFragment(entryOffset, offset - entryOffset, error, offset);
            }
        }

        /// <summary>
        /// 0x10012 gives 0x20000, and 0x10000 also gives 0x20000.
        /// </summary>
        public static int NextPage(int offset)
        {
            // Adds a whole sector, then clears the bits below the page size, so the result is
            // always the next boundary strictly after the page that holds offset.
            return ~(SectorSize - 1) & (offset + SectorSize);
        }

        /// <summary>
        /// 0x1FFFF gives 0x10000.
        /// </summary>
        internal static int AlignToPage(int offset)
        {
            // Clears the position within the page and keeps the page start.
            return ~(SectorSize - 1) & offset;
        }

        /// <summary>
        /// 0x10012 leaves 0xFFEE bytes. An aligned offset gives the full SectorSize, never 0.
        /// </summary>
        internal static int PageFreeSpace(int offset)
        {
            // The low bits are the position inside the page.
            int pageOffset = offset & (SectorSize - 1);
            return SectorSize - pageOffset;
        }

        #endregion
    }

}
