using System;
using System.Globalization;

namespace GALVETIX.Common.Helpers
{
    public static class ConvertHelper
    {
        public static bool IsNull(this object value)
        {
            return value == null;
        }

        public static double ConvertToDouble(this object value, double defaultValue)
        {
            if (value.IsNull())
            {
                return defaultValue;
            }
            if (!(value is string))
            {
                try
                {
                    return Convert.ToDouble(value, CultureInfo.InvariantCulture);
                }
                catch (Exception)
                {
                    return defaultValue;
                }
            }
            double result;
            string text = ((string)value).Trim().Replace(',', '.');
            return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out result) ? result : defaultValue;
        }

        /// <summary>
        /// A whole number from a number, an enumeration value or its text; the default when it is
        /// none of them.
        /// </summary>
        public static int ConvertToInt(this object value, int defaultValue)
        {
            if (value.IsNull())
            {
                return defaultValue;
            }
            if (value is string)
            {
                int result;
                return int.TryParse(((string)value).Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out result) ? result : defaultValue;
            }
            try
            {
                return Convert.ToInt32(value, CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// True for true, for a non-zero number or enumeration value (EnumYesNo.Yes), and for the
        /// texts "true", "yes" and non-zero numbers; false otherwise.
        /// </summary>
        public static bool ConvertToBool(this object value)
        {
            if (value.IsNull())
            {
                return false;
            }
            if (value is bool)
            {
                return (bool)value;
            }
            string text = value as string;
            if (text != null)
            {
                text = text.Trim();
                if (string.Equals(text, "true", StringComparison.OrdinalIgnoreCase) || string.Equals(text, "yes", StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
                return ConvertToDouble(text, 0) != 0;
            }
            return ConvertToInt(value, 0) != 0;
        }

        /// <summary>
        /// A date from a date or its text (current culture, then invariant); the default otherwise.
        /// </summary>
        public static DateTime ConvertToDate(this object value, DateTime defaultValue)
        {
            if (value is DateTime)
            {
                return (DateTime)value;
            }
            string text = value as string;
            DateTime result;
            if (text != null &&
                (DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out result) ||
                 DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out result)))
            {
                return result;
            }
            return defaultValue;
        }

        /// <summary>
        /// A date read from <paramref name="text"/> written in exactly <paramref name="format"/>
        /// (current culture); the default when it does not fit.
        /// </summary>
        public static DateTime ConvertToDateWithSpecialFormat(string text, string format, DateTime defaultValue)
        {
            DateTime result;
            if (text != null && DateTime.TryParseExact(text, format, CultureInfo.CurrentCulture, DateTimeStyles.None, out result))
            {
                return result;
            }
            return defaultValue;
        }

        /// <summary>
        /// The decimal separator of the current culture.
        /// </summary>
        public static string GetDecimalSeparator()
        {
            return CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
        }

        /// <summary>
        /// True when the two values differ by no more than <paramref name="epsilon"/>.
        /// </summary>
        public static bool IsEqualDouble(double value1, double value2, double epsilon = 1e-9)
        {
            return Math.Abs(value1 - value2) <= epsilon;
        }

        /// <summary>
        /// Reads a number typed with either a point or a comma as its decimal separator. On failure
        /// <paramref name="value"/> is 0 and false is returned.
        /// </summary>
        public static bool TryConvertToDoubleParticular(string text, out double value)
        {
            double result;
            if (text != null &&
                double.TryParse(text.Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out result))
            {
                value = result;
                return true;
            }
            value = default(double);
            return false;
        }
    }
}
