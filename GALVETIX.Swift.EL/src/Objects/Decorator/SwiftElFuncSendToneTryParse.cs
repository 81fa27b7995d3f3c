/*
 * Turns strings into tone and display-region enum values, falling back to RepeatingRingStyleTone1
 * or Region2 when the text is "Reserved" or does not parse.
 */
using GALVETIX.Swift.EL.Enums;
using System;
using TToneIdentifier = GALVETIX.Swift.EL.Enums.ToneIdentifiers;

namespace GALVETIX.Swift.EL.Objects.Decorator
{
    public static class SwiftElFuncSendToneTryParse
    {
        public static TToneIdentifier Cheked(string item)
        {
            TToneIdentifier result = TToneIdentifier.RepeatingRingStyleTone1;
            if (item != "Reserved")
            {
                // Enum.TryParse is case-sensitive and leaves result at its default on failure, so
                // the fallback is returned explicitly; a numeric string parses even if no member
                // has that value.
                if (Enum.TryParse(item, out result))
                {
                    return result;
                }
                return TToneIdentifier.RepeatingRingStyleTone1;
            }
            return result;
        }

        public static TDisplayTextRegion ChekedLineText(string line) 
        {
            TDisplayTextRegion result = TDisplayTextRegion.Region2;
            if (Enum.TryParse(line, out result))
            {
                return result;
            }
            return TDisplayTextRegion.Region2;
        }
    }
}
