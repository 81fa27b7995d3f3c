/*
 * XAML converter that turns a DateTime into text chosen by the string parameter; used as a markup
 * extension, it hands out one shared instance.
 */
using System;
using System.Windows.Data;
using System.Windows.Markup;

namespace RalreNex.Player.Converters
{
    /// <summary>
    /// Converts a DateTime to a string according to the parameter ("date", "time" or full date and time)
    /// </summary>
    public class DateTimeConverter : MarkupExtension, IValueConverter
    {
        private static DateTimeConverter converter = new DateTimeConverter();

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return converter;
        }

        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A value that is not a DateTime, or a parameter that is not a string, yields null
            // rather than throwing.
            if (!(value is DateTime))
                return null;
            if (!(parameter is string))
                return null;
            DateTime dt = (DateTime)value;
            switch (parameter.ToString())
            {
                case "date":
                    // An unset date at DateTime.MinValue shows as empty text, so default(DateTime)
                    // displays nothing instead of a year-one date.
                    if (dt.Date.Date == DateTime.MinValue.Date)
                        return "";
                    return dt.Date.ToShortDateString();
                case "time":
                    return dt.ToLongTimeString();
                default:
                    // Any other parameter text gets the full date and time in the current
                    // culture's default format.
                    return dt.ToString();
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException("ConvertBack() of DateTimeConverter is not implemented");
        }
        #endregion

    }
}
