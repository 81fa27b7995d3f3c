using System;
using System.Collections.Generic;
using System.IO;

namespace GALVETIX.Swift.ExternalMemory.V4.GOB
{
  /// <summary>
  /// A fragment read from flash: its header and the entries that follow it.
  /// </summary>
  public class SessionFragment : SessionFragmentBase
  {
    private static readonly DateTime s_unixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
    private readonly uint m_tick;
    private readonly DateTime? m_dateTimeInfo;

    /// <summary>
    /// lastTick is the last tick of the fragment before; a fragment that starts below it is kept
    /// and marked, like an out-of-order entry. Afterwards lastTick holds this fragment's last tick.
    /// </summary>
    internal SessionFragment(Header header, ref uint lastTick)
      : base(header)
    {
      m_tick = header.Tick;
      LastTick = header.LastTick;
      FragmentType = header.FragmentType;
      if (header.TimeU32 != Header.UnknownTime)
        m_dateTimeInfo = s_unixEpoch.AddSeconds(header.TimeU32);

      if (lastTick > header.Tick)
        ErrorMessage = ", Error: invalid tick";
      lastTick = header.LastTick;

      Entries = new List<SessionEntry>();
    }

    public override uint Tick => m_tick;

    public uint LastTick { get; }

    /// <summary>
    /// Fragment time (UNIX time of the header); null when the header time is unknown.
    /// </summary>
    public override DateTime? DateTimeInfo => m_dateTimeInfo;

    public SessionFragmentTypes FragmentType { get; }

    public List<SessionEntry> Entries { get; }

    public string ErrorMessage { get; }

    public override string ToString()
    {
      return string.Format("Fragment [0x{0:X8}], Length: {1} B, Type: {2}, Tick: 0x{3:x8}, Time: {4}{5}", StartOffset, Length, FragmentType, Tick, DateTimeInfo, ErrorMessage);
    }

    public override void TxtDump(StreamWriter sb)
    {
      sb.WriteLine("{0} {{", this);
      foreach (var entry in Entries)
        sb.WriteLine("\t{0}", entry);
      sb.WriteLine("}");
    }
  }
}
