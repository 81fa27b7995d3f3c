/*
 * Scales a bound number by the converter parameter: Convert multiplies and ConvertBack divides.
 * Both directions truncate the result to an int. A null value or parameter, or one that cannot be
 * read as a double, is returned unchanged.
 */
using System;
using System.Windows.Data;
using GALVETIX.Common.Helpers;

namespace GALVETIX.Swift.CPS.Converters
{
    public class IntegerMultiplyParameterConverter: IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return execMultiply(value, targetType, parameter, culture,true);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return execMultiply(value, targetType, parameter, culture, false);
        }

        static private object execMultiply(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture, bool isNormalConvertation)
        {
            if (value == null || parameter == null)
            {
                return value;
            }

            // The fallback returned by ConvertToDouble marks failure. A real input equal to
            // -777.7777 is therefore also treated as unreadable and passed through.
            const double cErroDoubleValue = -777.7777;
            double dValue = ConvertHelper.ConvertToDouble(value, cErroDoubleValue);
            double dParameter = ConvertHelper.ConvertToDouble(parameter, cErroDoubleValue);

            if (ConvertHelper.IsEqualDouble(dValue, cErroDoubleValue) || ConvertHelper.IsEqualDouble(dParameter, cErroDoubleValue))
            {
                return value;
            }

            // Adding 1e-13 lifts a result that floating point leaves just under a whole number,
            // such as 2.9999999999999996, to 3 before the cast truncates toward zero. Without it
            // the result would be 2. ConvertBack also returns an int.
            return (int)(execMultiply(dValue, dParameter, isNormalConvertation) + 1e-13);
        }

        /// <summary>
        /// True multiplies, as in Convert. False divides, as in ConvertBack.
        /// </summary>
        static private double execMultiply(double param1, double param2, bool isNormalConvertation)
        {
            if (isNormalConvertation)
            {
                return param1 * param2;
            }

            return param1 / param2;
        }
    }
}
