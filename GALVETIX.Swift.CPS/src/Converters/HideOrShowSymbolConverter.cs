/*
 * Chooses a text from the parameter according to whether a GridLength is open or collapsed. The
 * parameter takes the form "open|closed". Any other input gives two ↕ characters.
 */
using GALVETIX.Common.Helpers;
using System;
using System.Windows;
using System.Windows.Data;

namespace GALVETIX.Swift.CPS.Converters
{
    public class HideOrShowSymbolConverter: IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            const char cHidden = '↕';
            if(value is GridLength && parameter!=null && parameter.ToString().Contains("|")) 
            {
                string[] aArray = StringHelper.Split(parameter.ToString(), "|");
                // A length above 0.1 counts as open. For example, with parameter "A|B", a width of
                // 200 gives "A" and a width of 0 gives "B".
                if(((GridLength)value).Value>0.1)
                {
                    return aArray[0];
                }
                return aArray[1];
            }

            // This fallback is used when the value is not a GridLength or the parameter is null or
            // has no "|".
            return string.Concat(cHidden.ToString(), cHidden.ToString());
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException(GetType().ToString() + " : The method 'ConvertBack' is not implemented.");
        }
    }
}
