/*
 * Supplies a dictionary that maps every yes/no enum value to its display text, so it can be bound
 * as a list of choices.
 */
using System;
using GALVETIX.Swift.WpfControls.Helpers;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Data;
using GALVETIX.Common;
using GALVETIX.Common.Enums;

namespace GALVETIX.Swift.CPS.Converters
{
    public class YesNoAllValuesConverter : IValueConverter
    {
        #region Implementation of IValueConverter

        #region Public methods

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            Dictionary<Enum, String> converterList = new Dictionary<Enum, string>();
            // The bound value is only checked for null; a null value, or design mode, gives an
            // empty dictionary.
            if (value == null || Base.IsInDesignMode)
                return converterList;
            // Yes only selects the enum type whose full list of values is read.
            EnumWrapper yesNo = new EnumWrapper(EnumYesNo.Yes);
            foreach (EnumWrapper enumWrapper in yesNo.GetFullList())
            {
                // Add throws on a duplicate key, so the listed values must be distinct.
                converterList.Add(enumWrapper.Value, enumWrapper.ToString());
            }
            return converterList;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException(GetType() + " : The method 'ConvertBack' is not implemented.");
        }

        #endregion

        #endregion
    }
}
