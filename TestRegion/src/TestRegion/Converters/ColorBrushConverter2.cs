/*
 * Turns an event type into a background brush in the same way as ColorBrushConverter, but with a
 * paler highlight: StartOfTheDevice gets (114,166,210), and every other value gets dark navy
 * (19,51,81).
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;
using GALVETIX.Swift.Messages.Swift.Event;

namespace TestRegion.Converters
{
    public class ColorBrushConverter2 : IValueConverter
    {
        public object Convert(object value, Type targetType,
        object parameter, CultureInfo culture)
        {

            // A null value makes this unboxing cast throw.
            SwiftEventTypes val = (SwiftEventTypes)value;
            LinearGradientBrush gb = new LinearGradientBrush(
            Color.FromArgb(255, 19, 51, 81), Color.FromArgb(255, 19, 51, 81), new Point(0.5, 0), new Point(0.5, 1));
            // The two stops are identical, so the result is a flat colour. New brushes are created
            // on each call.
            LinearGradientBrush gb2 = new LinearGradientBrush(
            Color.FromArgb(255,114,166,210), Color.FromArgb(255, 114, 166, 210), new Point(0.5, 0), new Point(0.5, 1));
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
