using System;
using System.Globalization;
using System.Windows.Data;
using GALVETIX.Common.Enums;

namespace GALVETIX.Swift.WpfControls.Converters
{
    /// <summary>
    /// A yes/no setting as a check box state, both ways.
    /// </summary>
    public class EnumYesNoConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null, or any value other than Yes, shows unchecked.
            return value is EnumYesNo && (EnumYesNo)value == EnumYesNo.Yes;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null from a three-state box, or anything other than true, gives No.
            return value is bool && (bool)value ? EnumYesNo.Yes : EnumYesNo.No;
        }
    }
}
