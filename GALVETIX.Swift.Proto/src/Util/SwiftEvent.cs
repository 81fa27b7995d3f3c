/*
 * Turns one event record of a packet into an event object. Parse reads the code byte at offset and
 * drops its 0x20 and 0x40 bits. When the remaining code is 0x80 or above, it reads a 7-bit varint
 * parameter and picks a subclass by code; some subclasses consume further bytes from the same
 * buffer and offset. Codes below 0x80 yield a plain SwiftEvent, and offset ends just past the last
 * byte consumed.
 */
using System.Text;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Proto.Util.SwiftEvents;
using GALVETIX.Swift.Proto.Enums;

namespace GALVETIX.Swift.Proto.Util
{
    public class SwiftEvent
    {
        /// <summary>
        /// Codes at or above this value carry at least one varint parameter after the code byte.
        /// </summary>
        internal const byte EVENT_WITH_PARAMS = 0x80;

        public SwiftEvent(SwiftEventType evtType)
        {
            this.Event = evtType;

        }

        public SwiftEventType Event { get; private set; }


        #region Evet Parser
        public override string ToString()
        {
            StringBuilder s = new StringBuilder();
            s.AppendFormat("Event: {0}", Event);

            return s.ToString();
        }



        public static SwiftEvent Parse(byte[] data, ref int offset)
        {
            SwiftEvent out_ev;
            // Example: byte 0xE5 becomes code 0x85, which takes parameters; byte 0x25 becomes
            // 0x05, a plain event.
            SwiftEventType code = (SwiftEventType)(data[offset++] & ~0x60);

            
            if ((byte)code >= EVENT_WITH_PARAMS)
            {
                uint param = SwiftFormatter.UnPackU32var(data, ref offset);

                switch (code)
                {
                    case SwiftEventType.TimeCorrection:
                    // Both codes build SwiftTimeCorrectionEvent, whose Event property reports
                    // TimeCorrection in either case.
                    case SwiftEventType.SystemTimeError: out_ev = new SwiftTimeCorrectionEvent(param); break;
                    case SwiftEventType.BatteryDischarge: out_ev = new SwiftBatteryDischargeEvent(param); break;
                    case SwiftEventType.InputPinState: out_ev = new SwiftInputPinStateEvent(param); break;
                    case SwiftEventType.OutputPinState: out_ev = new SwiftOutputPinStateEvent(param); break;
                    case SwiftEventType.UserEventW2Param1:
                    case SwiftEventType.UserEventW2Param2:
                    case SwiftEventType.UserEventW2Param3:
                    case SwiftEventType.UserEventW2Param4:
                        // The second varint is read after the first, so it must directly follow
                        // the first parameter in the buffer.
                        out_ev = new SwiftEventW2Param(code, param, SwiftFormatter.UnPackU32var(data, ref offset));
                        break;
                    case SwiftEventType.IndoorData: out_ev = new SwiftIndoorDataEvent(param, SwiftFormatter.UnPackU32var(data, ref offset)); break;
                    case SwiftEventType.VarLenData: out_ev = new SwiftEventWVarLenData(param, data, ref offset); break;
                    case SwiftEventType.FormsData: out_ev = new SwiftEventWFormsData(param, data, ref offset); break;
                    default: out_ev = new SwiftEventWParam(code, param); break;
                }
            }
            else 
            {
                out_ev = new SwiftEvent(code);
            }

            return out_ev;
        }

        #endregion
    }
}
