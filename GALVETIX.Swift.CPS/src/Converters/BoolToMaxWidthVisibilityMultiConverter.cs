using GALVETIX.Common;
using GALVETIX.Common.Helpers;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace GALVETIX.Swift.CPS.Converters
{
    /// <summary>
    /// Multi-binding converter that yields a MaxWidth: the full width when every bound value reads
    /// as true, zero as soon as one is null or false, so the element collapses.
    /// </summary>
    public class BoolToMaxWidthVisibilityMultiConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // The designer always gets 10000, so design-time layout never depends on bound values.
            if (Base.IsInDesignMode) return 10000;

            double ret = 10000;
            // if MaxWidth not set in parameter, user max value
            if (parameter != null)
                ret = ConvertHelper.ConvertToDouble(parameter.ToString(), 10000);

            // if there are no controls, return max value
            if (values == null || values.Length < 1)
                return ret;

            // The first null or false value decides; the remaining values are not checked.
            foreach (object value in values)
            {
                if (value == null)
                    return 0d;// if one control is null, return zero

                // if any of controls is not Enabled, return zero
                if (!ConvertHelper.ConvertToBool(value))
                    return 0d;
            }

            return ret;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new Exception(nameof(BoolToMaxWidthVisibilityMultiConverter) + ": ConvertBack is not implemented");
        }
    }
}
