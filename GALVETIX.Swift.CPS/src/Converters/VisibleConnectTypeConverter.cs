/*
 * A WPF value converter that collapses an element when the bound ConnectionEnum is USB and keeps
 * it visible for any other value or for null; ConvertBack returns null.
 */
using System;
using System.Windows;
using System.Windows.Data;
using GALVETIX.Swift.CPS.Helpers;
using GALVETIX.Swift.CPS.Proxy;

namespace GALVETIX.Swift.CPS.Converters
{
    public class VisibleConnectTypeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value != null)
                return ((ConnectionEnum)value == ConnectionEnum.USB ? Visibility.Collapsed : Visibility.Visible);

            return Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;

        }
    }
}
