/*
 * Two-parameter indoor data event; the first parameter is shown as BeaconID and the second as
 * SignalQuality, naming that exists only in ToString.
 */
using System;
using System.Text;
using GALVETIX.Swift.Proto.Enums;

namespace GALVETIX.Swift.Proto.Util.SwiftEvents
{
    public class SwiftIndoorDataEvent : SwiftEventW2Param
    {
        public SwiftIndoorDataEvent(UInt32 param1, UInt32 param2) : 
            base(SwiftEventType.IndoorData, param1, param2)
        {
        }
        public override string ToString()
        {
            StringBuilder s = new StringBuilder();
            s.AppendFormat("Event: {0} BeaconID: {1} SignalQuality: {2}  ", Event, Param, Param2);

            return s.ToString();
        }
    }
}
