/*
 * Shortens text to fit a width: values[0] supplies the text and values[1] the width, with each
 * character counted as five units plus fifteen extra.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace GALVETIX.Swift.CPS.Converters
{
    public class TextResizeConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values != null && values.Any() && values[0] != null && values[1] != null)
            {
                int strlen = values[0].ToString().Length;
                int width = 0;
                // A width of zero or one that does not parse as an int leaves the text whole.
                if (int.TryParse(values[1].ToString(), out width) && width != 0)
                {
                    // Example: 30 characters at width 100 need 165, so the first 100/5-5 = 15
                    // characters are kept and " ..." appended; a very small width clamps the cut
                    // to zero characters.
                    if (strlen * 5 + 15 > width)
                        return values[0].ToString().Substring(0, Math.Max(0, width / 5 - 5)) + " ...";
                    else
                        return values[0].ToString();
                }
                else
                {
                    return values[0].ToString();
                }
            }
            else
            {
                return "";
            }
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
