/*
 * Builds a dictionary from each EnumRadioRadioGroup value to its display text for a binding
 * source; the bound value is only checked for null. Null input or design mode gives an empty
 * dictionary.
 */
using GALVETIX.Common;
using GALVETIX.Swift.WpfControls.Enums;
using System;
using System.Collections.Generic;
using System.Windows.Data;


namespace GALVETIX.Swift.CPS.Converters
{
    public class EnumRadioRadioGroupAllValuesConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            Dictionary<Enum, string> dictionary = new Dictionary<Enum, string>();

            if (value == null || Base.IsInDesignMode)
            {
                return dictionary;
            }

            // The entries come from GetFullList on a wrapper of EnumRadioRadioGroup.All, in the
            // order that list gives them.
            EnumWrapper wEnum = new EnumWrapper(EnumRadioRadioGroup.All);
            foreach (EnumWrapper eW in wEnum.GetFullList())
            {
                dictionary.Add(eW.Value, eW.ToString());
            }

            return dictionary;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Because ConvertBack throws, only one-way bindings can use this converter.
            throw new NotImplementedException(GetType().ToString() + " : The method 'ConvertBack' is not implemented.");
        }
    }
}
