/*
 * Extension methods turn an identifier from any of three tone enums into a send-tone function set
 * to start playing that tone.
 */
using GALVETIX.Swift.EL.Functions.Mototrbo;

namespace GALVETIX.Swift.EL.Enums
{
    internal static class ToneExtensions
    {
        internal static SwiftElFuncSendTone ElFunPlay(this ToneIdentifiers tone)
        {
            return new SwiftElFuncSendTone { Tone = tone, ToneControl = ToneControls.Start };
        }

        internal static SwiftElFuncSendTone ElFunPlay(this ContinuousToneIdentifiers tone)
        {
            // The cast carries the numeric value over unchanged; no mapping by name takes place.
            return new SwiftElFuncSendTone { Tone = (ToneIdentifiers)tone, ToneControl = ToneControls.Start };
        }

        internal static SwiftElFuncSendTone ElFunPlay(this MomentaryToneIdentifiers tone)
        {
            return new SwiftElFuncSendTone { Tone = (ToneIdentifiers)tone, ToneControl = ToneControls.Start };
        }
    }
}
