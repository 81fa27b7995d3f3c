/*
 * Event holding an input pin bit mask, cast from the raw parameter to SwiftInputPins with no check
 * of which bits are set.
 */
using System;
using System.Text;
using GALVETIX.Swift.Proto.Enums;

namespace GALVETIX.Swift.Proto.Util.SwiftEvents
{
    public class SwiftInputPinStateEvent : SwiftEvent
    {
        public SwiftInputPinStateEvent(UInt32 param)
            : base(SwiftEventType.InputPinState)
        {
            InputPinState = (SwiftInputPins)param;
        }  
        public SwiftInputPins InputPinState { get; private set; }

        public override string ToString()
        {
            StringBuilder s = new StringBuilder();
            s.AppendFormat("Event: {0} Param:  ", Event);
            UInt32 p = (UInt32)InputPinState;

            // Prints the low 14 bits, bit 0 first, as x for set and _ for clear, then the enum
            // text; param 5 gives x_x followed by eleven underscores.
            for (int i = 0; i < 14; i++)
            {
                if ((p & (1 << i)) == 0)
                    s.Append("_");
                else
                    s.Append("x");
            }

            s.AppendFormat(" {0}  ", InputPinState);
            return s.ToString();
        }
    }
}
