using System;
using System.Globalization;

namespace GALVETIX.Common
{
    /// <summary>
    /// A length of time shown as hours, minutes and seconds (h:mm:ss), as lists show durations.
    /// </summary>
    public class TimeSpanCustom : IComparable
    {
        public TimeSpanCustom()
        {
        }

        public TimeSpanCustom(TimeSpan value)
        {
            TimespanValue = value;
        }

        public TimeSpan TimespanValue { get; set; }

        public int CompareTo(object obj)
        {
            TimeSpanCustom other = obj as TimeSpanCustom;
            return other == null ? 1 : TimespanValue.CompareTo(other.TimespanValue);
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "{0}:{1:mm\\:ss}", (int)TimespanValue.TotalHours, TimespanValue);
        }
    }
}
