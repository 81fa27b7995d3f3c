/*
 * Reads a V4 GOB memory image laid out in 64 KB pages and walked as a ring. Parse first visits
 * each page start, parses a header there and keeps the one with the smallest tick. It then walks
 * fragments from that header's start offset, wrapping to zero at the end of the image, until it
 * returns to the same offset. The resulting Fragments list feeds GetData, GetLocationPoints and
 * TxtDump, so Parse(byte[]) must run before them, and the stream overload is not supported.
 * TxtDump writes fragment and entry statistics and then each fragment's own dump.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GALVETIX.Swift.Messages.Swift.Event;
using GALVETIX.Swift.Proto.Enums;

namespace GALVETIX.Swift.ExternalMemory.V4.GOB
{
  public class ExternalMemoryGobV4 : ExternalMemory
  {
    internal const int Df64KSectorSize = 65536;
    private int m_emptyPages;

    public List<SessionFragmentBase> Fragments { get; private set; }

    public override IEnumerable<HistoryData> GetData()
    {
      return Fragments;
    }

    public override List<ILocationEntry> GetLocationPoints()
    {
      var locationPoints = new List<ILocationEntry>();

      foreach (var sessionFragment in Fragments)
      { 
        if(sessionFragment is SessionFragment)
          foreach (var sessionEntry in ((SessionFragment) sessionFragment).Entries)
          {
            var pointEntry = sessionEntry as LocationEntry;
            if(pointEntry!=null)
              locationPoints.Add(pointEntry);
          }
      }
      return locationPoints;
    }

    public override void Parse(byte[] dataBytes, Action<int> progress)
    {
      m_emptyPages = 0;
      // The starting tick is uint.MaxValue, so any parsed header with a smaller tick replaces it.
      SessionFragmentBase.Header head = new SessionFragmentBase.Header(0, 0xFFFF, (SessionFragmentTypes) 0xFF, uint.MaxValue, uint.MaxValue, uint.MaxValue, 0, 0);
      //1) Поиск первого блока
      for (var offset = 0; offset < dataBytes.Length; offset = NextPage(offset))
      {
        // Header.Parse may move offset, and NextPage then rounds up to the next page start from
        // wherever it stopped.
        var sessionHead = SessionFragmentBase.Header.Parse(dataBytes, ref offset);
        if (sessionHead != null)
        {
          // The smallest tick wins, and on a tie the earlier page is kept.
          if(sessionHead.Tick<head.Tick)
            head = sessionHead;
        }
        else
          m_emptyPages++;
      }

      int notClosedFragmentCount = 0;

      //2) Разбор фрагментов одной сессии
      int offsetFragment = 0;
      int offsetStart = head.StartOffset;
      uint lastTime = 0;
      Fragments = new List<SessionFragmentBase>();
      do
      {
        // The start of the page after the one in which this fragment begins, used below to find
        // fragments that run past it.
        var limit = NextPage(offsetStart);

        // lastTime is passed by reference, so its value carries over from one fragment to the
        // next.
        var sessionFragment = SessionFragmentBase.Parse(dataBytes, ref offsetStart, ref lastTime);
        
        // Skip empty pages
        var curEmpty = sessionFragment as SessionEmptyFragment;
        var prevFragment = Fragments.Count > 0 ? Fragments.Last() as SessionEmptyFragment : null;
        // Consecutive empty fragments are merged into the first one, so a run of blank pages
        // appears as a single entry.
        if (prevFragment != null && curEmpty != null)
          prevFragment.Add(curEmpty);
        else
        {
          if (sessionFragment is SessionFragment && ((SessionFragment) sessionFragment).FragmentType == SessionFragmentTypes.NotClosedFragment)
          {
            notClosedFragmentCount++;
          }
          Fragments.Add(sessionFragment);
        }

        //Слепые зоны
        if (offsetStart + 11 > limit)
        {
          if(offsetStart>limit)
            Fragments.Add(new SessionErrorFragment(offsetStart, limit - offsetStart, string.Format( "Session offset {0:X8} out of page.", offsetStart)));
          offsetStart = limit;
        }
        if (offsetStart >= dataBytes.Length)
          offsetStart = 0;

        if (progress != null)
          progress.Invoke(offsetStart);
      } while (offsetStart != head.StartOffset);
      // More than one not-closed fragment in a single walk is reported as a cycle, with the count
      // in the message.
      if (notClosedFragmentCount > 1)
        Fragments.Add(new SessionErrorFragment(offsetStart, 0, "Error: Cycle Detected. " + notClosedFragmentCount));
    }

    public override void Parse(Stream stream, Action<int> progress)
    {
      throw new NotSupportedException();
    }

    /// <summary>
    /// Returns the start of the page after the one holding offset. For example, 0x12345 gives
    /// 0x22345 &amp; ~0xFFFF = 0x20000, and a page start such as 0x10000 also gives 0x20000.
    /// </summary>
    public int NextPage(int offset)
    {
      return ~0xFFFF & (offset + Df64KSectorSize);
    }

    public override void TxtDump(ParseModes mode, List<SwiftEventTypes> eventFilter, Action<int> progress, StreamWriter sb)
    {
      sb.WriteLine(string.Format("Empty Pages: \t {0}", m_emptyPages));
      sb.WriteLine(string.Format("Fragments:\t\t {0}", Fragments.Count));
      sb.WriteLine(string.Format("\tInvalid: \t {0}", Fragments.Count(f => f is SessionErrorFragment)));
      sb.WriteLine(string.Format("\tEmpty:\t\t {0}", Fragments.Count(f => f is SessionEmptyFragment)));
      sb.WriteLine();

      
      //Statisitc report
      ulong countEntries = 0, countAudio = 0;
      TimeSpan countAudioTime = TimeSpan.Zero;
      ulong countInvalid = 0;
      ulong countLocation = 0;
      Dictionary<SwiftEventType, ulong> listEvents = new Dictionary<SwiftEventType, ulong>();
      ulong countEventsNull = 0;

      // Entries are counted by type. Call types are cast to AudioCallEntry and GPS or event types
      // to LocationEntry, so an entry of those types that is another class makes the cast throw.
      foreach (var fr in Fragments)
      {
        if (fr is SessionFragment)
        {
          var se = (SessionFragment) fr;
          foreach (var entry in se.Entries)
          {
            countEntries++;
            
            switch (entry.EntryType)
            {
              case SessionEntryTypes.PrivateCall:
              case SessionEntryTypes.GroupCall:
              case SessionEntryTypes.PrivateCall1:
              case SessionEntryTypes.GroupCall1:
                countAudio++;
                countAudioTime = countAudioTime.Add(((AudioCallEntry) entry).Duration);
                break;

              case SessionEntryTypes.Gps:
              case SessionEntryTypes.Event:
              case SessionEntryTypes.GpsAndEvent:
                //если GPS есть...
                var en = (LocationEntry) entry;
                if (en.Location != null)
                  countLocation++;
                //Разбираем события...
                foreach (var ev in en.ListEvents)
                {
                  if (!listEvents.ContainsKey(ev.Event))
                    listEvents.Add(ev.Event, 1);
                  else
                    listEvents[ev.Event]++;
                }
                break;

              // Any other entry type counts as invalid.
              default:
                countInvalid++;
                break;
            }

          }
        }
      }
      sb.WriteLine(string.Format("Entries:\t\t {0}", countEntries));
      sb.WriteLine(string.Format("\tInvalid: \t {0}", countInvalid));
      sb.WriteLine(string.Format("\tAudio:\t\t {0} : {1}", countAudio, countAudioTime));
      sb.WriteLine(string.Format("\tLocation: \t {0}", countLocation));
      foreach (var listEvent in listEvents)
      {
        sb.WriteLine(string.Format("\t\tEvent: \t {0} = {1}",listEvent.Key, listEvent.Value));
      }
      sb.WriteLine();

      foreach (var se in Fragments)
      {
        se.TxtDump(sb);

        // Progress reports the end offset of each dumped fragment.
        if (progress != null)
          progress.Invoke(se.StartOffset + se.Length);
      }
    }
  }
}
