/*
 * Converts any bound value into a new dictionary that maps input pins Pin3 through Pin10 to their
 * display text. Each entry's text comes from wrapping the pin and taking the wrapper's string
 * form. The value, target type, parameter and culture are ignored, and converting back is not
 * supported.
 */
using System;
using GALVETIX.Swift.WpfControls.Helpers;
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
            var enumValues = new Dictionary<Enum, string>();
            addElement(enumValues, SwiftInputPins.Pin3);
            addElement(enumValues, SwiftInputPins.Pin4);
            addElement(enumValues, SwiftInputPins.Pin5);
            addElement(enumValues, SwiftInputPins.Pin6);
            addElement(enumValues, SwiftInputPins.Pin7);
            addElement(enumValues, SwiftInputPins.Pin8);
            addElement(enumValues, SwiftInputPins.Pin9);
            addElement(enumValues, SwiftInputPins.Pin10);
            return enumValues;
        }

        private static void addElement(Dictionary<Enum, string> list, SwiftInputPins pin)
        {
            var wrapper = new EnumWrapper(pin);
            // Dictionary.Add throws on a repeated key, so each pin may be added only once per
            // call.
            list.Add(pin, wrapper.ToString());
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException(GetType() + " : The method 'ConvertBack' is not implemented.");
        }
    }
}
