/*
 * Multi-value converter that shows a base-unit long in the slider control's current unit.
 * values[0] is the NumericIntSliderControl and values[1] the long, converted through its
 * ConvertValue. Design mode returns 1, and ConvertBack returns null.
 */
using System;
using System.Windows.Controls;
using System.Windows.Data;
using GALVETIX.Common;

namespace GALVETIX.Swift.WpfControls.NumericControl
{
    public class ScreenConverter : IMultiValueConverter
    {
        #region ScreenConverter

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (Base.IsInDesignMode)
                return 1d;

            var ntc = (NumericIntSliderControl)values[0];
            return (double) ntc.ConvertValue(ntc.BaseUnit, ntc.CurrentUnit, (long) values[1]);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }

        #endregion ScreenConverter
    }
}
