/*
 * Converts a TimeSpan to a playback clock string, or to milliseconds when the binding target is a
 * double, and converts either form back. A single shared instance serves every XAML use.
 */
using System;
using System.Windows.Data;
using System.Windows.Markup;

namespace RalreNex.Player.Converters
{
    /// <summary>
    /// Converts TimeSpan format - "hours : minutes : seconds : milliseconds, 
    /// to string format - "minutes : seconds" or "hours : minutes : seconds"
    /// </summary>
    class RelativeTimeConverter : MarkupExtension, IValueConverter
    {
        private static RelativeTimeConverter converter = new RelativeTimeConverter();
              
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return converter;
        }

        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The value must be a TimeSpan; any other type makes this cast throw.
            TimeSpan time = (TimeSpan)value;

            if (targetType == typeof(double))
                return time.TotalMilliseconds;

            string result = string.Empty;

            // Hours appear only from one hour up and use the whole-hour total, so 1 h 5 min 7 s
            // gives "1:05:07" while 65 s gives "01:05".
            if (time.TotalHours >= 1)
                result += String.Format("{0}:", (int)time.TotalHours);

            if (time.Minutes > 9)
                result += time.Minutes.ToString();
            else
                result += "0" + time.Minutes.ToString();

            if (time.Seconds > 9)
                result += ":" + time.Seconds.ToString();
            else
                result += ":0" + time.Seconds.ToString();

            return result;
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is double)
            {
                return TimeSpan.FromMilliseconds((double)value);
            }

            if (value is string)
            {
                // TimeSpan.Parse reads a two-part text as hours and minutes, so "03:15" alone
                // would be three hours; with the prefix it becomes 3 min 15 s.
                string text = (string)value;
                // Text in "minutes : seconds" form gets a zero hours part before parsing.
                if (text.Split(':').Length == 2)
                    text = "0:" + text;
                return TimeSpan.Parse(text);
            }

            return Binding.DoNothing;
        }
        #endregion
    }
}
