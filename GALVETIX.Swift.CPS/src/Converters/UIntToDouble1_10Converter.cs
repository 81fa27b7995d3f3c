/*
 * Shows a stored integer in tenths as a double and writes it back: 25 displays as 2.5, and 2.5 is
 * stored as 25.
 */
using GALVETIX.Common.Helpers;
using System;
using System.Globalization;
using System.Windows.Data;

namespace GALVETIX.Swift.CPS.Converters
{
    public class UIntToDouble1_10Converter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (ConvertHelper.IsNull(value))
                return 0.0;

            return (ConvertHelper.ConvertToDouble(value, 0d) / 10);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (ConvertHelper.IsNull(value))
                return (uint)0;

            // Null comes back as 0; the product goes through ConvertToULong before narrowing to
            // uint.
            return (uint)ConvertHelper.ConvertToULong(ConvertHelper.ConvertToDouble(value, 0d) * 10, 0ul);
        }
    }
}
