/*
 * Picks a background brush by whether the bound text is empty: any text gives a vertical
 * two-colour gradient starting from white, otherwise one colour fills both stops.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;

namespace GALVETIX.Swift.CPS.Converters
{   [ValueConversion(typeof(string),typeof(Brush))]
    public class ColorBrushConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {


            // A new brush is built on every call; the first gradient reaches its second colour at
            // 0.9 of the height, while the second uses identical colours at both ends and so
            // paints flat.
            if (value != null && !string.IsNullOrEmpty(value.ToString()))
                return new LinearGradientBrush(Colors.White, System.Windows.Media.Color.FromArgb(255, 188, 86, 121), new System.Windows.Point(0.5, 0), new System.Windows.Point(0.5, 0.9));
            else
                 return new LinearGradientBrush(Color.FromArgb(255, 45, 92, 125), Color.FromArgb(255, 45, 92, 125), new System.Windows.Point(0.5, 0), new System.Windows.Point(0.5, 1));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
