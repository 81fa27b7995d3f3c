using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;

namespace GALVETIX.Swift.WpfControls.Converters
{
    /// <summary>
    /// A brush of the colour of the given brush (or colour) with the alpha given as the parameter
    /// (0 to 255), for a hover shade of a text colour.
    /// </summary>
    public class CalculateColorWithAlfaConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            Color color;
            if (value is SolidColorBrush)
            {
                color = ((SolidColorBrush)value).Color;
            }
            else if (value is Color)
            {
                color = (Color)value;
            }
            else
            {
                return Brushes.Transparent;
            }
            byte alpha;
            if (!byte.TryParse(parameterText(parameter), NumberStyles.Integer, CultureInfo.InvariantCulture, out alpha))
            {
                alpha = color.A;
            }
            return new SolidColorBrush(Color.FromArgb(alpha, color.R, color.G, color.B));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        private static string parameterText(object parameter)
        {
            return parameter == null ? null : System.Convert.ToString(parameter, CultureInfo.InvariantCulture);
        }
    }
}
