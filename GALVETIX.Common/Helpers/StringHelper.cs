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

        /// <summary>
        /// The text without <paramref name="tail"/> when it ends with it ("Import..." and "..."
        /// give "Import"), else the text unchanged.
        /// </summary>
        public static string CutTailIfEqual(string text, string tail)
        {
            if (string.IsNullOrEmpty(text) || string.IsNullOrEmpty(tail) || !text.EndsWith(tail, StringComparison.Ordinal))
            {
                return text;
            }
            return text.Substring(0, text.Length - tail.Length);
        }

        /// <summary>
        /// Up to <paramref name="length"/> characters from <paramref name="start"/>, cut short at
        /// the end of the text; empty for a start beyond it or a null text.
        /// </summary>
        public static string GetSubstring(this string text, int start, int length)
        {
            if (string.IsNullOrEmpty(text) || start >= text.Length)
            {
                return string.Empty;
            }
            return text.Substring(start, Math.Min(length, text.Length - start));
        }

        /// <summary>
        /// The characters of the text that <paramref name="allowedSymbols"/> holds, in their order.
        /// </summary>
        public static string FilterSymbols(string text, string allowedSymbols)
        {
            if (string.IsNullOrEmpty(text) || allowedSymbols == null)
            {
                return string.Empty;
            }
            return new string(text.Where(c => allowedSymbols.IndexOf(c) >= 0).ToArray());
        }
    }
}
