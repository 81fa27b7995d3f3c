using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace GALVETIX.Swift.WpfControls.Converters
{
    /// <summary>
    /// Visible for true or a text that is not blank, Hidden otherwise; the parameter "false" turns
    /// the answer round.
    /// </summary>
    public class StringToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            bool shown = value is bool ? (bool)value : !string.IsNullOrWhiteSpace(value as string);
            if (string.Equals(parameter as string, "false", StringComparison.OrdinalIgnoreCase))
            {
                shown = !shown;
            }
            return shown ? Visibility.Visible : Visibility.Hidden;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
