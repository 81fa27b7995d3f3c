using System;
using System.IO;

namespace GALVETIX.Swift.ExternalMemory.V4.GOB
{
  /// <summary>
  /// A span of the dump that could not be read as a fragment, with the reason and the offset
  /// where reading failed.
  /// </summary>
  public class SessionErrorFragment : SessionFragmentBase
  {
    private readonly uint m_tick;

    internal SessionErrorFragment(Header header, string message, int errorOffset)
      : base(header)
    {
      m_tick = header.Tick;
      Message = message;
      ErrorOffset = errorOffset;
    }

    public SessionErrorFragment(int startOffset, int length, Exception error, int errorOffset)
      : base(startOffset, length)
    {
      Error = error;
      Message = error.Message;
      ErrorOffset = errorOffset;
    }

    public SessionErrorFragment(int startOffset, int length, string message)
      : base(startOffset, length)
    {
      Message = message;
      ErrorOffset = startOffset;
    }

    public string Message { get; }

    /// <summary>
    /// The exception that stopped the fragment, if one did.
    /// </summary>
    public Exception Error { get; }

    public int ErrorOffset { get; }

    public override uint Tick => m_tick;

    public override DateTime? DateTimeInfo => null;

    public override string ToString()
    {
      return string.Format("Fragment [0x{0:X8}], Length: {1} B, Error at 0x{2:X8}: {3}", StartOffset, Length, ErrorOffset, Message);
    }

    public override void TxtDump(StreamWriter sb)
    {
      sb.WriteLine("Fragment [0x{0:X8}], Length: {1} B, Error. {{", StartOffset, Length);
      sb.WriteLine("\tOffset: 0x{0:X8}, {1}", ErrorOffset, Message);
      sb.WriteLine("}");
    }
  }
}
