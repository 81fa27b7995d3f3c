/*
 * A WPF value converter that displays any non-empty bound value as its upper-case string, displays
 * null or an empty string as an empty string, and returns null when converting back.
 */
using System;
using System.Windows;
using System.Windows.Data;
using GALVETIX.Swift.CPS.Helpers;
using GALVETIX.Swift.CPS.Proxy;

namespace GALVETIX.Swift.CPS.Converters
{
    public class ConnectionTypeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {

            if (value != null && value.ToString() != string.Empty)
                return value.ToString().ToUpper();

            return "";
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;

        }
    }
}
