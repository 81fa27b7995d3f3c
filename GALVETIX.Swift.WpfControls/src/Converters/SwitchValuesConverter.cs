using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;
using GALVETIX.Swift.WpfControls.Map;

namespace GALVETIX.Swift.WpfControls.Converters
{
    /// <summary>
    /// Picks a value by the parameter: the drawing-mode parameters tell whether the map mode draws
    /// (or places) a polygon or a circle, for the drawing buttons; IsMouseDaysFocusedPropertyParameter
    /// gives a list row under the mouse or focused a light highlight, other rows none.
    /// </summary>
    public class SwitchValuesConverter : IValueConverter
    {
        public const string IsMouseDaysFocusedPropertyParameter = "IsMouseDaysFocused";
        public const string IsDrawingPolygonalMapModeParameter = "IsDrawingPolygonalMapMode";
        public const string IsDrawingRadialMapModeParameter = "IsDrawingRadialMapMode";

        private static readonly Brush s_highlight = createHighlight();

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            switch (parameter as string)
            {
                case IsDrawingPolygonalMapModeParameter:
                    return value is EnumMapMode && ((EnumMapMode)value == EnumMapMode.DrawingPolygonal || (EnumMapMode)value == EnumMapMode.CopyMovePolygon);
                case IsDrawingRadialMapModeParameter:
                    return value is EnumMapMode && ((EnumMapMode)value == EnumMapMode.DrawingEllipse || (EnumMapMode)value == EnumMapMode.CopyMoveEllipse);
                case IsMouseDaysFocusedPropertyParameter:
                    UIElement element = value as UIElement;
                    return element != null && (element.IsMouseOver || element.IsKeyboardFocusWithin) ? s_highlight : Brushes.Transparent;
                default:
                    return value;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        private static Brush createHighlight()
        {
            var brush = new SolidColorBrush(Color.FromArgb(40, 0, 0, 255));
            brush.Freeze();
            return brush;
        }
    }
}
