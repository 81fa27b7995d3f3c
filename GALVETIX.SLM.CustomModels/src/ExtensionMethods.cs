/*
 * Adds a string Format extension that fills numbered placeholders with the results of the supplied
 * delegates.
 */
using System;
using System.Text;

namespace GALVETIX.SLM.CustomModels
{
    public static class ExtensionMethods
    {
        public static string Format(this string incomingString, params Func<object,string>[] functions)
        {
            var stringBuilder = new StringBuilder(incomingString);
            
            for (var i = 0; i < functions.Length; i++)
            {
                // Each delegate is called with null, and every "{i}" occurrence gets
                // functions[i]'s result.
                stringBuilder.Replace("{" + i + "}", functions[i](null));
            }

            return stringBuilder.ToString();
        }
    }
}
