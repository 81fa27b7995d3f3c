/*
 * Produces a text dump of a version 1 memory image held as a byte array. Parse only stores the
 * array, so it must run before TxtDump, and the stream overload is not supported. TxtDump walks
 * the image in 16-byte blocks and skips any block whose first byte is 0xFF. ExtMemEntryV1.Create
 * decodes the remaining blocks, and each entry's ToString is written after its hex offset. Warning
 * lines mark time jumps, bad checksums and blocks that yield no entry, and a header line appears
 * whenever the day changes. All lines are collected in memory and written to the writer at the
 * end.
 */
using System;
using System.Collections.Generic;
using System.IO;
using GALVETIX.Swift.Messages.Swift.Event;

namespace GALVETIX.Swift.ExternalMemory.V1
{
  public class ExternalMemoryV1 : ExternalMemory
  {
    private byte[] m_dataBytes;

    public override void Parse(byte[] dataBytes, Action<int> progress)
    {
      m_dataBytes = dataBytes;    
    }

    public override void Parse(Stream stream, Action<int> progress)
    {
      throw new NotSupportedException();
    }

    public override void TxtDump(ParseModes mode, List<SwiftEventTypes> eventFilter, Action<int> progress, StreamWriter sb)
    {
      int offset = 0;
      UInt32 emptyBlocks = 0;
      DateTime lastDate = DateTime.MinValue;
      // The buffer is padded or cut to the full memory size; new bytes are set to 0xFF.
      int oldLength = m_dataBytes.Length;
      Array.Resize(ref m_dataBytes, ExtMemEntryV1.MaxMemSize);
      for (int i = oldLength; i < m_dataBytes.Length; i++)
        m_dataBytes[i] = 0xFF;

      var lines = new List<string>();
      lines.Add("{");
      while (offset + ExtMemEntryV1.DataBlockSize < m_dataBytes.Length)
      {
        // Only the first byte is tested, but a block that passes cannot have the all-0xFF time
        // that makes Create return without advancing, so the loop keeps moving forward.
        if (m_dataBytes[offset] == 255)
        {
          offset += ExtMemEntryV1.DataBlockSize;
          emptyBlocks++;
          continue;
        }

        var offsetStr = string.Format("[{0:X8}] ", offset);
        if (emptyBlocks>0)
        {
          // The printed count is emptyBlocks / 16 in integer division, so 40 skipped blocks print
          // as 2.
          lines.Add(string.Format("}}\r\n/**********************\t{0}Skipped {1} blocks\t**********************/\r\n{{", offsetStr, emptyBlocks/16));
          emptyBlocks=0;
        }

        ExtMemEntryV1 eme = ExtMemEntryV1.Create(m_dataBytes, ref offset, mode, eventFilter);

        if (eme != null)
        {
          TimeSpan tsdif = eme.DatetimeInfo.Subtract(lastDate);
          // A gap of more than one day from the last day header, or a step back in time, is
          // reported. Create has already moved offset, so the raw bytes are taken from offset -
          // 16.
          if ((tsdif.Days > 1) || (tsdif.Days < 0))
          {
            if (eme.DatetimeInfo == DateTime.MaxValue)
              lines.Add(offsetStr + @"!Unparsed data " + BitConverter.ToString(m_dataBytes, offset - ExtMemEntryV1.DataBlockSize, ExtMemEntryV1.DataBlockSize));
            else
              lines.Add(offsetStr + @"?Wrong data " + BitConverter.ToString(m_dataBytes, offset - ExtMemEntryV1.DataBlockSize, ExtMemEntryV1.DataBlockSize));
          }
          if (!eme.IsValidCrc)
          {
            lines.Add(offsetStr + @"!CRC Invalid " + BitConverter.ToString(m_dataBytes, offset - ExtMemEntryV1.DataBlockSize, ExtMemEntryV1.DataBlockSize));
          }
          if (eme.DatetimeInfo.Date != lastDate.Date)
          {
            lastDate = eme.DatetimeInfo.Date;
            lines.Add(string.Format("}}\r\n\r\n[{0}{1}\r\n{{", offsetStr, lastDate));
          }

          lines.Add(offsetStr + eme);
        }
        else
        {
          // Create returns null here when mode or eventFilter excludes the block's kind.
          lines.Add(offsetStr + "!null returned at offset: ");
        }
        // Progress is reported whenever bit 0x400 of the new offset is set, that is for each block
        // ending in the upper half of a 2 KB span.
        if ((offset&0x0400) == 0x0400)
          progress(offset);
      }
      lines.Add("}");

      foreach (var line in lines)
      {
        sb.WriteLine(line);
      }

    }

  }
}
