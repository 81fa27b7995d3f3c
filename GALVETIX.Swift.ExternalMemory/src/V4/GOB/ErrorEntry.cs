/*
 * Represents an undecodable record in the V4 GOB memory, keeping its position, length, tick and a
 * message that ToString prints.
 */
namespace GALVETIX.Swift.ExternalMemory.V4.GOB
{
  public class ErrorEntry : SessionEntry
  {
    public ErrorEntry(ushort length, uint tick, SessionEntryTypes entryType, int startOffset, string message)
      : base(length, tick, entryType, startOffset)
    {
      ErrorMessage = message;
    }

    public override string ToString()
    {
      return string.Format("[{0:x8}, {1,5}] Tick: 0x{2:x8}, Error: {3}", Offset, Length, Tick, ErrorMessage);
    }

  }
}
