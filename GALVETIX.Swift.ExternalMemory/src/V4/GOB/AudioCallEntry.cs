/*
 * Decodes a call record in the V4 GOB memory: two 3-byte big-endian radio IDs, target first,
 * followed by the audio bytes, from whose length the frame count and duration are derived.
 */
using System;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.ExternalMemory.V4.GOB
{
  public class AudioCallEntry : SessionEntry
  {
    public AudioCallEntry(ushort length, uint tick, SessionEntryTypes entryType, byte[] data, ref int offset, int startOffset)
      : base(length, tick, entryType, startOffset)
    {
      TargetRadioId = (int)SwiftFormatter.ReadBeUInt24(data, ref offset);
      SourceRadioId = (int)SwiftFormatter.ReadBeUInt24(data, ref offset);
      // The audio takes length - 6 bytes, clamped to what is left in data and to no less than
      // zero. For example, length 104 with 50 bytes left keeps 50 bytes and sets ErrorMessage.
      var audioLength = Math.Max(0, Math.Min(length - 6, data.Length - offset));
      if (audioLength != length - 6)
        ErrorMessage = string.Format(" Error: audio length {0} out of range.", length - 6);
      AudioBytes = new byte[audioLength];
      Buffer.BlockCopy(data, offset, AudioBytes, 0, AudioBytes.Length);

      offset += AudioBytes.Length;
    }

    public int SourceRadioId { get; }
    public int TargetRadioId { get; }
    public byte[] AudioBytes { get; }
    /// <summary>
    /// Counts 49 bytes per frame and 160 ms per frame, so 98 bytes give 2 frames and 320 ms.
    /// </summary>
    public double Frames => AudioBytes.Length / 49.0;
    public TimeSpan Duration => TimeSpan.FromMilliseconds(Frames * 160);

    public override string ToString()
    {
      var errorMsg = String.Empty;
      if (AudioBytes.Length % 49 != 0)
        errorMsg = "Error: ";
      return string.Format("[{0:x8}, {1,5}] Tick: 0x{2:x8}, Call Source: {3} Target: {4}, AMBE Length: {5} B [{6}{7}/{8}]{9}"
        , Offset
        , Length
        , Tick
        , SourceRadioId
        , TargetRadioId
        , AudioBytes.Length
        , errorMsg
        , Frames
        , Duration
        , ErrorMessage
        );
    }
  }
}
