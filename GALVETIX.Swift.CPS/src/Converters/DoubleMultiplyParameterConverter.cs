/*
 * Multiplies a bound number by the converter parameter, falling back to the unchanged input
 * whenever either side is missing, NaN or not numeric.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using GALVETIX.Common.Helpers;

namespace GALVETIX.Swift.CPS.Converters
{
    public class DoubleMultiplyParameterConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // When both arrive as doubles they are multiplied directly, e.g. 2.0 and 1.5 give 3.0.
            if (value is double && parameter is double)
            {
                double val = (double)value;
                double param = (double)parameter;

                if (double.IsNaN(val) || double.IsNaN(param))
                    return value;

                return val * param;
            }
            else
            {
                if (value == null || parameter == null)
                    return value;

                // Other types go through their text; the sentinel marks a failed parse, so "2"
                // with "x" returns "2" untouched, and an input that really equals the sentinel is
                // treated the same way.
                double errorvalue = -777.7;
                double dval = ConvertHelper.ConvertToDouble(value.ToString(), errorvalue);
                double dparam = ConvertHelper.ConvertToDouble(parameter.ToString(), errorvalue);
                if (ConvertHelper.IsEqualDouble(dval, errorvalue) || ConvertHelper.IsEqualDouble(dparam, errorvalue))
                    return value;

                return dval * dparam;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException(this.GetType().ToString() + " : The method 'ConvertBack' is not implemented.");
        }
    }
}
