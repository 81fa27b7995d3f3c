/*
 * Event with two unsigned parameters that SwiftEvent.Parse reads one after the other. Both are set
 * only by the constructor and printed raw by ToString, and SwiftIndoorDataEvent reuses this
 * storage.
 */
using System;
using System.Text;
using GALVETIX.Swift.Proto.Enums;

namespace GALVETIX.Swift.Proto.Util.SwiftEvents
{
    public class SwiftEventW2Param : SwiftEvent
    {
        public SwiftEventW2Param(SwiftEventType evtType, UInt32 param1, UInt32 param2)

            : base(evtType)
        {
            Param = param1;
            Param2 = param2;
        }

        public UInt32 Param { get; private set; }
        public UInt32 Param2 { get; private set; }

        public override string ToString()
        {
            StringBuilder s = new StringBuilder();
            s.AppendFormat("Event: {0} Param1: {1} Param2: {2}  ", Event, Param, Param2);

            return s.ToString();
        }
    }
}
