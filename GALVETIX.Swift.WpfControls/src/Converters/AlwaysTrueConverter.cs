using System;
using System.Globalization;
using System.Windows.Data;
using GALVETIX.Swift.WpfControls.Map;

namespace GALVETIX.Swift.WpfControls.Converters
{
    /// <summary>
    /// True, unless the parameter asks otherwise: IsNotNullParameter is true for a value;
    /// ToggleToListMapModeReversedParameter is true while the map is drawing or placing a region
    /// (any mode but Normal).
    /// </summary>
    public class AlwaysTrueConverter : IValueConverter
    {
        public const string IsNotNullParameter = "IsNotNull";
        public const string ToggleToListMapModeReversedParameter = "ToggleToListMapModeReversed";

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            switch (parameter as string)
            {
                case IsNotNullParameter:
                    return value != null;
                case ToggleToListMapModeReversedParameter:
                    return value is EnumMapMode && (EnumMapMode)value != EnumMapMode.Normal;
                default:
                    return true;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
