/*
 * Converts a rule function object to its display name for WPF bindings by looking up its runtime
 * type in RuleHelper.SwiftElFuncDescriptionsFullList. Null and unlisted types give null, and
 * ConvertBack always returns null.
 */
using GALVETIX.Swift.EL.Functions;
using System;
using System.Windows.Data;

namespace GALVETIX.Swift.WpfControls.Rule.Actions
{
    [ValueConversion(typeof(SwiftElFunction), typeof(String))]
    public class SwiftElFunctionLocalizationConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
                return null;

            if (RuleHelper.SwiftElFuncDescriptionsFullList.ContainsKey(value.GetType()))  
                return RuleHelper.SwiftElFuncDescriptionsFullList[value.GetType()];
           

            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }

        #endregion
    }

}
