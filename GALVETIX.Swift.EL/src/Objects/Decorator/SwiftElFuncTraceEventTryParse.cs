/*
 * Converts strings to the TEvent and TControl enums, returning a fixed default instead of failing
 * when the text does not parse.
 */
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Functions.TreceEventFunctions;
using System;

namespace GALVETIX.Swift.EL.Objects.Decorator
{
    public static class SwiftElFuncTraceEventTryParse
    {
        /// <summary>
        /// Unparsable names fall back to CrashDetected.
        /// </summary>
        public static EL.Enums.SwiftEvents.TEvent Cheked(string item)
        {
            EL.Enums.SwiftEvents.TEvent result;
            // Matching is case-sensitive, and numeric text also parses, so "99" yields a TEvent of
            // value 99 even if no member has that value.
            if (Enum.TryParse(item, out result))
            {
                return result;
            }
            return EL.Enums.SwiftEvents.TEvent.CrashDetected;
        }

        /// <summary>
        /// Unparsable names fall back to AddToReport.
        /// </summary>
        public static TControl ChekedTControl(string item)
        {
            TControl result = TControl.AddToReport;
            if (Enum.TryParse(item, out result))
            {
                return result;
            }
            // On failure, TryParse resets result to the enum's default, so this explicit return is
            // what gives AddToReport.
            return TControl.AddToReport;
        }

      
    }
}
