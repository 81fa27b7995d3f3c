/*
 * Event whose parameter is a raw reading converted to volts as param × 38.94 / 1843.2; for
 * example, param 1000 gives about 21.13 V, which ToString shows as 21.1 V.
 */
using System;
using System.Text;
using GALVETIX.Swift.Proto.Enums;

namespace GALVETIX.Swift.Proto.Util.SwiftEvents
{
    public class SwiftBatteryDischargeEvent : SwiftEvent
    {
        public SwiftBatteryDischargeEvent(UInt32 param)
            : base(SwiftEventType.BatteryDischarge)
        {
           BatteryVoltage = param * 38.94 / 1843.2;
        }

        public double BatteryVoltage { get; private set; }
        public override string ToString()
        {
            StringBuilder s = new StringBuilder();
            s.AppendFormat("Event: {0} Voltage: {1:0.0} V  ", Event, BatteryVoltage);

            return s.ToString();
        }
    }
}
