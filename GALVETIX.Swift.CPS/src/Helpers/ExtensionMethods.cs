/*
 * Provides FormatString, which fills single-digit brace placeholders by position.
 */
using System.Text;
using System.Text.RegularExpressions;

namespace GALVETIX.Swift.CPS.Helpers
{
    public static class ExtensionMethods
    {
        public static string FormatString(this string inputString, params object[] parameters)
        {
            // Parameters are inserted in order, not by the digit: "a{1}b{0}c" with X and Y gives
            // "aXbYc". After each piece the parameter at the same position is appended if present.
            var splitedString = Regex.Split(inputString, @"{\d}");

            var stringBuilder = new StringBuilder();

            for (var i = 0; i <= splitedString.Length - 1; i++)
            {
                stringBuilder.Append(splitedString[i]);

                if (parameters.Length - 1 >= i)
                {
                    stringBuilder.Append(parameters[i]);
                }
            }

            return stringBuilder.ToString();
        }
    }
}
