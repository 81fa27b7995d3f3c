/*
 * Turns a single connection type into a size value. OTAP, null, and values that are not a
 * ConnectionEnum all give positive infinity, and any other connection type gives zero.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using GALVETIX.Common;
using GALVETIX.Common.Helpers;
using GALVETIX.Swift.CPS.Helpers;

namespace GALVETIX.Swift.CPS.Views.Options
{
   public class RowVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (ConvertHelper.IsNull(value))
            {
                return Double.PositiveInfinity;
            }

            if (value is ConnectionEnum)
            {
                if ((ConnectionEnum)value == ConnectionEnum.OTAP )
                {
                    return Double.PositiveInfinity;
                }
                else
                {
                    // In the designer, non-OTAP types also return infinity, so this converter
                    // never yields zero in design mode.
                    if (Base.IsInDesignMode)
                    {
                        return Double.PositiveInfinity;
                    }
                    return 0.0d;
                }
            }
            return Double.PositiveInfinity;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException(GetType().ToString() + " : The method 'ConvertBack' is not implemented.");
        }
    }
}
