using System;
using System.Globalization;

namespace GALVETIX.Common.Helpers
{
    public static class ConvertHelper
    {
        /// <summary>
        /// True when there is no value.
        /// </summary>
        public static bool IsNull(this object value)
        {
            return value == null;
        }

        /// <summary>
        /// The value as a number: a number as it is, a text read with a point or a comma as the
        /// decimal separator; <paramref name="defaultValue"/> when it is no number.
        /// </summary>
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
    }
}
