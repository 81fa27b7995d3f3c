/*
 * Event carrying one unsigned parameter. SwiftEvent.Parse builds it for any parameter-bearing code
 * that has no dedicated class, keeping the cleared code as Event.
 */
using System;
using System.Text;
using GALVETIX.Swift.Proto.Enums;

namespace GALVETIX.Swift.Proto.Util.SwiftEvents
{
    public class SwiftEventWParam : SwiftEvent
    {
        public SwiftEventWParam(SwiftEventType evtType, UInt32 param)
         
            : base(evtType)
        {
            Param = param;
        }

        public UInt32 Param { get; private set; }
        public override string ToString()
        {
            StringBuilder s = new StringBuilder();
            s.AppendFormat("Event: {0} Param: {1}  ", Event, Param);

            return s.ToString();
        }
    }

}
