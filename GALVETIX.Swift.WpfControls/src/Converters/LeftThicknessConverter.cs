using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace GALVETIX.Swift.WpfControls.Converters
{
    /// <summary>
    /// Keeps only the left side of a thickness, for a frame that continues a neighbour's border.
    /// </summary>
    public class LeftThicknessConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is Thickness ? new Thickness(((Thickness)value).Left, 0, 0, 0) : new Thickness(0);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
