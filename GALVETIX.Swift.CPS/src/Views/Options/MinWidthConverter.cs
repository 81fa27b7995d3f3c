/*
 * Supplies a width taken from the bound values: the actual width of a supplied FrameworkElement
 * when the supplied connection type is OTAP, and zero otherwise. In the designer it returns a
 * placeholder of 120 instead of zero.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using GALVETIX.Common;
using GALVETIX.Swift.CPS.Helpers;
using GALVETIX.Swift.CPS.UIModels.ConnectionManager;

namespace GALVETIX.Swift.CPS.Views.Options
{
    public class MinWidthConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // A null array returns zero, even in design mode.
            if (values == null)
            {
                return 0.0d;
            }

            FrameworkElement widthElement = null;
            ConnectionEnum connectionType = ConnectionEnum.LAN;
            // Values are matched by type in any order. A later value of the same type replaces an
            // earlier one, and a missing connection type counts as LAN.
            foreach (object val in values)
            {
                if (val is FrameworkElement)
                {
                    widthElement = (FrameworkElement) val;
                }
                if (val is ConnectionEnum)
                {
                    connectionType = (ConnectionEnum) val;
                }
            }

            if (widthElement != null && connectionType == ConnectionEnum.OTAP)
            {
                return widthElement.ActualWidth;
            }

            if (Base.IsInDesignMode)
            {
                return 120.0d;
            }
            return 0.0d;

        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new Exception("MinWidthConverter: ConvertBack is not implemented");
        }
    }
}
