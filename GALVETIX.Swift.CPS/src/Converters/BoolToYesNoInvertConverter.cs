/*
 * Works in the opposite direction to BoolToYesNoConverter: the source side holds EnumYesNo and the
 * target side a boolean, so Convert yields a bool and ConvertBack yields Yes or No, with null read
 * as No.
 */
using GALVETIX.Common.Enums;
using GALVETIX.Common.Helpers;
using System;
using System.Globalization;
using System.Windows.Data;

namespace GALVETIX.Swift.CPS.Converters
{
    public class BoolToYesNoInvertConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return ConvertHelper.ConvertToBool(value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (ConvertHelper.IsNull(value))
                return EnumYesNo.No;

            return ConvertHelper.ConvertToBool(value) ? EnumYesNo.Yes : EnumYesNo.No;
        }
    }
}
