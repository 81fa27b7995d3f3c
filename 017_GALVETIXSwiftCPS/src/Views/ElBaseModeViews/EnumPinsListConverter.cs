using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Data;
using GALVETIX.Swift.EL.Enums;

namespace GALVETIX.Swift.CPS.Views.ElBaseModeViews
{
    public class EnumPinsListConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A new dictionary is built on every call, keyed by pin with its display name as
            // value, so bindings can use Key and Value.
            var enumValues = new Dictionary<Enum, string>();
            // Only pins P3 to P10 are offered; adding the same pin twice would make Dictionary.Add
            // throw.
            addElement(enumValues, SwiftInputPins.P3);
            addElement(enumValues, SwiftInputPins.P4);
            addElement(enumValues, SwiftInputPins.P5);
            addElement(enumValues, SwiftInputPins.P6);
            addElement(enumValues, SwiftInputPins.P7);
            addElement(enumValues, SwiftInputPins.P8);
            addElement(enumValues, SwiftInputPins.P9);
            addElement(enumValues, SwiftInputPins.P10);
            return enumValues;
        }

        private static void addElement(Dictionary<Enum, string> list, SwiftInputPins pin)
        {
            var wrapper = new EnumWrapper(pin);
            list.Add(pin, wrapper.ToString());
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The list is one-way only; binding it back to the source throws.
            throw new NotImplementedException(GetType() + " : The method 'ConvertBack' is not implemented.");
        }
    }
}
