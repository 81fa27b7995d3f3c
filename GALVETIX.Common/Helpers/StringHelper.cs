using System;
using System.Linq;

namespace GALVETIX.Common.Helpers
{
    public static class StringHelper
    {
        /// <summary>
        /// The parts of the text between the separators, empty parts included.
        /// </summary>
        public static string[] Split(string text, string separator)
        {
            return text.Split(new[] { separator }, StringSplitOptions.None);
        }

        /// <summary>
        /// The digits of the text, in their order; null gives an empty text.
        /// </summary>
        public static string FilterDigitSymbols(string text)
        {
            return new string((text ?? string.Empty).Where(char.IsDigit).ToArray());
        }

        /// <summary>
        /// Returns the text with its first character in upper case (current culture); null and
        /// empty text come back unchanged.
        /// </summary>
        public static string ToUpperFirstSymbol(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }
            return char.ToUpper(text[0]) + text.Substring(1);
        }
    }
}
