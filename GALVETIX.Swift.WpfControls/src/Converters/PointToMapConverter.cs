using System;
using System.Globalization;
using System.Windows.Data;
using GALVETIX.Swift.WpfControls.Map;

namespace GALVETIX.Swift.WpfControls.Converters
{
    /// <summary>
    /// With IsITypeDrawingMapParameter: true while the map mode draws or places a region, when its
    /// name may be typed.
    /// </summary>
    public class PointToMapConverter : IValueConverter
    {
        public const string IsITypeDrawingMapParameter = "IsITypeDrawingMap";

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if ((parameter as string) == IsITypeDrawingMapParameter)
            {
                return value is EnumMapMode && (EnumMapMode)value != EnumMapMode.Normal;
            }
            return false;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
