/*
 * A WPF value converter that removes the colons from a colon-separated string for display and, on
 * the way back, puts a colon after every two characters. Convert and ConvertBack are not exact
 * inverses: groups that are not two characters long come back regrouped, so "A:BCD" displays as
 * "ABCD" and returns as "AB:CD".
 */
using System;
using System.Windows.Data;

namespace GALVETIX.Swift.CPS.Converters
{
    public class MaskIPConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Null or empty input returns an empty string.
            string ip = string.Empty;
            if (value != null && !string.IsNullOrEmpty(value.ToString()))
            {
                // Only the colons are removed and every other character is kept in order, so
                // "AA:BB:CC" becomes "AABBCC".
                string[] splitByPoints = value.ToString().Split(new char[] { ':' });
                foreach (string perSplit in splitByPoints)
                {
                    foreach (char perSymbol in perSplit.ToCharArray())
                    {
                        ip += perSymbol.ToString();
                    }
                }
            }
            return ip;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string ip = string.Empty;
            if (value != null && !string.IsNullOrEmpty(value.ToString()))
            {
                char[] ipCharsArray = value.ToString().ToCharArray();
                // Characters are taken in pairs; with an odd length the last step copies one lone
                // character, so "ABC" becomes "AB:C".
                for (int i = 0; i < ipCharsArray.Length; i += 2)
                {
                    if (i + 1 == ipCharsArray.Length)
                    {
                        ip = ip + ipCharsArray[i];
                    }
                    else if (i + 2 == ipCharsArray.Length)
                    {
                        ip = ip + ipCharsArray[i] + ipCharsArray[i + 1];
                    }
                    else
                    {
                        // A colon follows a pair only when more characters remain, so "ABCD"
                        // becomes "AB:CD" with no trailing colon.
                        ip = ip + ipCharsArray[i] + ipCharsArray[i + 1] + ':';
                    }
                }
            }
            return ip;
        }
    }
}
