/*
 * Marks a span of blank flash found while ExternalMemoryGobV4 walks fragments; Add merges
 * consecutive spans by growing Length.
 */
using System.IO;

namespace GALVETIX.Swift.ExternalMemory.V4.GOB
{
  public class SessionEmptyFragment : SessionFragmentBase
  {
    public SessionEmptyFragment(int startOffset, int length, string message)
      : base(startOffset, length)
    {
      Message = message;
    }

    public string Message { get; }

    // Empty flash holds no tick and no time.
    public override uint Tick => 0;
    public override System.DateTime? DateTimeInfo => null;

    internal void Add(SessionEmptyFragment emptyFragment)
    {
      Length += emptyFragment.Length;
    }

    
    public override string ToString()
    {
      return string.Format("Fragment [0x{0:X8} - 0x{1:x8}], Warning, Unexpected empty block. {2}", StartOffset, StartOffset + Length, Message);
    }
    /// <summary>
    /// Writes the range header and a body line with the size in bytes; the doubled braces in the
    /// format string emit a literal brace.
    /// </summary>
    public override void TxtDump(StreamWriter sb)
    {
      sb.WriteLine("Fragment [0x{0:X8} - 0x{1:X8}], Warning, Unexpected empty block. {{", StartOffset, StartOffset + Length);
      sb.WriteLine("\tOffset: 0x{0:X8}, Unexpected empty block {1} Bytes. {2}", StartOffset, Length, Message);
      sb.WriteLine("}");
    }
  }
}
