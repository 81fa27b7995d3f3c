namespace GALVETIX.Common.Helpers
{
    public static class StringHelper
    {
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
