using System;
using GALVETIX.Swift.Backbone;
using System.Text;
using GALVETIX.Swift.Proto.Enums;

namespace GALVETIX.Swift.Proto.Util.SwiftEvents
{
    public class SwiftTimeCorrectionEvent : SwiftEvent
    {

        public SwiftTimeCorrectionEvent(UInt32 param)
            : base(SwiftEventType.TimeCorrection)
        {
            // The parameter uses the packed time layout of SwiftFormatter.IntToDateTime, so 0 and
            // UInt32.MaxValue map to MinValue and MaxValue.
            CurrentSystemTime = SwiftFormatter.IntToDateTime(param);
        }

        public DateTime CurrentSystemTime { get; private set; }

        public override string ToString()
        {
            StringBuilder s = new StringBuilder();
            s.AppendFormat("Event: {0} CurrentSystenTime: {1:G}  ", Event, CurrentSystemTime);

            return s.ToString();
        }
    }
}
