/*
 * Computes the visibility of a Modbus item from two bound flags: it is visible only when the first
 * is true and the second is false, and collapsed otherwise. In the designer it is always visible.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using GALVETIX.Common;
using GALVETIX.Common.Helpers;

namespace GALVETIX.Swift.CPS.Converters
{
    public class ShowModbusItemConverterMulti : IMultiValueConverter
    {
        #region Implementation of IMultiValueConverter

        #region Public methods

        /// <summary>
        /// convert multy bool
        /// </summary>
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (Base.IsInDesignMode)
                return Visibility.Visible;
            Visibility result = Visibility.Collapsed;
            // With fewer than two values the item stays collapsed, and any values beyond the
            // second are ignored.
            if (values == null || values.Length < 2)
                return result;
            bool testRpt = ConvertHelper.ConvertToBool(values[0]);
            bool xnl = ConvertHelper.ConvertToBool(values[1]);
            // For example, true and false give Visible, while true and true, or false with
            // anything, give Collapsed.
            if (testRpt && !xnl)
                result = Visibility.Visible;
            return result;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException(GetType() + " : The method 'ConvertBack' is not implemented.");
        }

        #endregion

        #endregion
    }
}
