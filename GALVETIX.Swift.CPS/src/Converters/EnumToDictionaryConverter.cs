/*
 * Turns a bound enum value, or a sequence of values, into a dictionary from each enum value to the
 * text EnumWrapper gives it, for use as a list of choices. A single enum expands to the
 * GetFullList of its wrapper. A sequence keeps only its Enum items, in order. Null or any other
 * input gives an empty dictionary.
 */
using GALVETIX.Swift.WpfControls.Enums;
using GALVETIX.Swift.WpfControls.Helpers;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Data;

namespace GALVETIX.Swift.CPS.Converters
{
    public class EnumToDictionaryConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            Dictionary<Enum, string> dictionary = new Dictionary<Enum, string>();

            if (value == null)
            {
                return dictionary;
            }

            // The sequence branch is tested first, so a string goes here too; its chars are not
            // Enum, so the result is empty. A repeated enum value makes Dictionary.Add throw
            // ArgumentException.
            if (value is IEnumerable enumerable)
            {
                foreach (object item in enumerable)
                {
                    if (item is Enum eItem)
                    {
                        EnumWrapper wEnum = new EnumWrapper(eItem);
                        dictionary.Add(wEnum.Value, wEnum.ToString());
                    }
                }
            }
            else if (value is Enum eValue)
            {
                // A lone enum is expanded through GetFullList rather than added as a single entry.
                EnumWrapper wEnum = new EnumWrapper(eValue);
                foreach (EnumWrapper eW in wEnum.GetFullList())
                {
                    dictionary.Add(eW.Value, eW.ToString());
                }
            }

            return dictionary;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // ConvertBack always throws, so bindings must be one-way.
            throw new NotImplementedException(GetType().ToString() + " : The method 'ConvertBack' is not implemented.");
        }
    }
}
