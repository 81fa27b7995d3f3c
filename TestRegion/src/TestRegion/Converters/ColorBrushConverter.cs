/*
 * Turns an event type into a background brush for WPF bindings: StartOfTheDevice gets a light blue
 * (94,152,200), and every other value gets dark navy (19,51,81).
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;
using GALVETIX.Swift.Messages.Swift.Event;

namespace TestRegion.Converters
{
    public class ColorBrushConverter : IValueConverter
    {
        public object Convert(object value, Type targetType,
        object parameter, CultureInfo culture)
        {

            // The value must hold a SwiftEventTypes; a null value makes this unboxing cast throw.
            SwiftEventTypes val = (SwiftEventTypes)value;
            // Both stops share one colour, so the vertical gradient from top-centre to
            // bottom-centre paints a flat fill. Fresh brushes are built on every call.
            LinearGradientBrush gb = new LinearGradientBrush(
            Color.FromArgb(255, 19, 51, 81),Color.FromArgb(255, 19, 51, 81), new Point(0.5, 0), new Point(0.5, 1));
            LinearGradientBrush gb2 = new LinearGradientBrush(
            Color.FromArgb(255, 94, 152, 200), Color.FromArgb(255, 94, 152, 200), new Point(0.5, 0), new Point(0.5, 1));
            if (val == SwiftEventTypes.StartOfTheDevice)
            {
                return gb2;
            }
            return gb;
        }

        public object ConvertBack(object value, Type targetType,
        object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
