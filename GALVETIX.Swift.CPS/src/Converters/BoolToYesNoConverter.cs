/*
 * Maps a boolean source to EnumYesNo for display and a Yes or No selection back to a boolean, with
 * a null source shown as No.
 */
using GALVETIX.Common.Enums;
using GALVETIX.Common.Helpers;
using System;
using System.Globalization;
using System.Windows.Data;

namespace GALVETIX.Swift.CPS.Converters
{
    public class BoolToYesNoConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The null check runs first, so an absent value shows as No instead of passing through
            // ConvertToBool.
            if (ConvertHelper.IsNull(value))
                return EnumYesNo.No;

            return ConvertHelper.ConvertToBool(value) ? EnumYesNo.Yes : EnumYesNo.No;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return ConvertHelper.ConvertToBool(value);
        }
    }
}
