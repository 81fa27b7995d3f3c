/*
 * Event holding an output pin bit mask, cast from the raw parameter to SwiftOutputPins with no
 * check of which bits are set.
 */
using System;
using System.Text;
using GALVETIX.Swift.Proto.Enums;

namespace GALVETIX.Swift.Proto.Util.SwiftEvents
{
    public class SwiftOutputPinStateEvent:SwiftEvent
    {
        public SwiftOutputPinStateEvent(UInt32 param)
            : base(SwiftEventType.OutputPinState)
        {
          SwiftOutputPins =  (SwiftOutputPins)param;
        }

        public SwiftOutputPins SwiftOutputPins { get; private set; }

        public override string ToString()
        {
            StringBuilder s = new StringBuilder();
            s.AppendFormat("Event: {0} Param:  ", Event);
            UInt32 p =(UInt32) SwiftOutputPins;

            // Prints the low 7 bits, bit 0 first, as x for set and _ for clear, then the enum
            // text; param 0x41 gives x_____x.
            for (int i = 0; i < 7; i++)
            {
                if ((p & (1 << i)) == 0)
                    s.Append("_");
                else
                    s.Append("x");
            }

            s.AppendFormat(" {0}  ", SwiftOutputPins);
            return s.ToString();
        }
    }
}
