/*
 * Builds the localized invalid-value message from an integer. It returns an empty string in design
 * mode and supports only the forward direction.
 */
using GALVETIX.Common;
using System;
using System.Globalization;
using System.Windows.Data;

namespace GALVETIX.Swift.WpfControls.NumericControl
{
    class LocalizedNumericRangePopupErrorConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
           
            if (Base.IsInDesignMode)
            {
                return string.Empty;
            }
            int number = -1;
            // The first bound value must be a boxed int, or the cast throws.
            number = (int)values[0];
            return String.Format(Properties.Resources.txtInvalidValue, number);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            // Throwing null raises a NullReferenceException, so any back-conversion attempt fails.
            throw null;
        }

    }
}
