/*
 * Formats an out-of-range message. values[0] and values[1] are the minimum and maximum, values[2]
 * is the message template, values[3] is the numeric control, and values[4] and values[5] are the
 * units passed to that control's ConvertValue.
 */
using GALVETIX.Swift.WpfControls.Properties;
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Data;

namespace GALVETIX.Swift.WpfControls.NumericControl
{
    class LocalizedOutOfRangeConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            string dtMin = values[0].ToString();
            Regex rgxMin = new Regex("Dependency");
            // When the minimum's text contains "Dependency", the converter skips unit conversion
            // and uses the generic resource message instead.
            int matchCount = rgxMin.Matches(dtMin).Count;

            dtMin = values[2].ToString();
            // The template is scanned for the {0} and {1} placeholders to decide how many
            // arguments to pass to string.Format.
            int indexMax0 = dtMin.IndexOf("{0}");
            int indexMax1 = dtMin.IndexOf("{1}");
            // A long minimum routes both bounds through NumericIntControl, and any other type
            // routes them through NumericFloatControl. If values[3] is not that control type, the
            // ?. operator yields a null string.
            string numMin0 = (matchCount > 0) ? null : (values[0] is long) ? (values[3] as NumericIntControl)?.ConvertValue((Enum)values[4], (Enum)values[5], (long)values[0]).ToString() :
                (values[3] as NumericFloatControl)?.ConvertValue((Enum)values[4], (Enum)values[5], (double)values[0]).ToString();
            // The long test on values[0] also decides how values[1] is cast, so both bounds must
            // have the same numeric type.
            string numMin1 = (matchCount > 0) ? null : (values[0] is long) ? (values[3] as NumericIntControl)?.ConvertValue((Enum)values[4], (Enum)values[5], (long)values[1]).ToString() :
                (values[3] as NumericFloatControl)?.ConvertValue((Enum)values[4], (Enum)values[5], (double)values[1]).ToString();
            if (matchCount <= 0)
            {
                if (indexMax0 < 0)
                {
                    // A template without {0} is returned as plain text.
                    return values[2].ToString();
                }
                else if (indexMax1 < 0)
                {
                    return string.Format(values[2].ToString(), numMin0);
                }
                else
                {
                    return string.Format(values[2].ToString(), numMin0, numMin1);
                }
            }
            else
            {
                // The placeholders are filled with the literal property names rather than numbers.
                return string.Format(Resources.txtOutOfRangeValue, "MinValue", "MaxValue");
            }
        }


        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
