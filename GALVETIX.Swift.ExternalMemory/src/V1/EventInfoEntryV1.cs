/*
 * Holds one event record, which ExtMemEntryV1.Create builds from a v1 block whose crmc is 0 and
 * whose event code passes the filter. ToString gives the single tab-separated line used by the v1
 * text dump, and reads the first state according to the event type. DumpText gives a multi-line
 * listing instead.
 */
using System;
using System.Text;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Messages.Swift.Data;
using GALVETIX.Swift.Messages.Swift.Event;

namespace GALVETIX.Swift.ExternalMemory.V1
{
  /// <summary>
  /// A v1 event block: two 32-bit states, an event code and a priority.
  /// </summary>
  public class EventInfoEntryV1 : ExtMemEntryV1
  {
    /// <summary>
    /// Create fills the two states from block bytes 4..7 and 8..11, the event code from byte 12 and
    /// the priority from byte 13.
    /// </summary>
    public UInt32 EventState { get; set; }
    public UInt32 EventState2 { get; set; }
    public byte Event { get; set; }
    public byte Priority { get; set; }

    public override string ToString()
    {

      string eventType = string.Format("{0}\tEvent: {1}\t", DatetimeInfo, (SwiftEventTypes)Event);
      switch ((SwiftEventTypes)Event)
      {
        // For time events the first state holds a packed timestamp; if it is invalid, MaxValue is
        // shown.
        case SwiftEventTypes.TimeCorrection:
          DateTime time;
          try
          {
            time = SwiftFormatter.IntToDateTime(EventState);
          }
          catch
          {
            time = DateTime.MaxValue;
          }
          eventType += string.Format("{0}\tState2: {1}", time, EventState2);
          break;
        case SwiftEventTypes.TAccelerometerReset:
          // For an accelerometer reset, the first state is shown as an input pin name rather than
          // a number.
          eventType += string.Format("{0}\tState2: {1}", (SwiftInputPins)(int)EventState, EventState2);
          break;
        default:
          eventType += string.Format("State: {0}\tState2: {1}", EventState, EventState2);
          break;
      }
      return string.Format("{0}\tPriority: {1}", eventType, Priority);
    }

    public string DumpText()
    {
      StringBuilder sb = new StringBuilder();
      sb.AppendLine(GetType().Name);
      // Unlike ToString, this listing leaves out the block time.
      sb.AppendLine(string.Format("Event: {0}", (SwiftEventTypes) Event));
      sb.AppendLine(string.Format("Priority: {0}", Priority));
      sb.AppendLine(string.Format("State: {0}", EventState));
      sb.AppendLine(string.Format("State2: {0}", EventState2));

      return sb.ToString();
    }
  }
}
