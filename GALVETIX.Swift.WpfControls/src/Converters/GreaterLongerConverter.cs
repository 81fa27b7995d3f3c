using System;
using System.Globalization;
using System.Windows.Data;
using GALVETIX.Swift.WpfControls.Map;

namespace GALVETIX.Swift.WpfControls.Converters
{
    /// <summary>
    /// From the map mode and the region radius: true while a circle is drawn or placed and its
    /// radius is above zero, when the radius may be typed.
    /// </summary>
    public class GreaterLongerConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values == null || values.Length < 2 || !(values[0] is EnumMapMode) || !(values[1] is double))
            {
                return false;
            }
            EnumMapMode mode = (EnumMapMode)values[0];
            return (mode == EnumMapMode.DrawingEllipse || mode == EnumMapMode.CopyMoveEllipse) && (double)values[1] > 0;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
