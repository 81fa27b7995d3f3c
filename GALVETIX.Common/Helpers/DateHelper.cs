using System;

namespace GALVETIX.Common.Helpers
{
    public static class DateHelper
    {
        /// <summary>
        /// True once at least <paramref name="milliseconds"/> have passed since
        /// <paramref name="start"/> (local time).
        /// </summary>
        public static bool TimeExpired(DateTime start, double milliseconds)
        {
            return (DateTime.Now - start).TotalMilliseconds >= milliseconds;
        }

        /// <summary>
        /// True once at least <paramref name="value"/> units of <paramref name="interval"/> have
        /// passed since <paramref name="start"/> (local time).
        /// </summary>
        public static bool TimeExpired(DateTime start, double value, DateInterval interval)
        {
            TimeSpan passed = DateTime.Now - start;
            switch (interval)
            {
                case DateInterval.Seconds:
                    return passed.TotalSeconds >= value;
                case DateInterval.Millisecond:
                    return passed.TotalMilliseconds >= value;
                default:
                    throw new ArgumentOutOfRangeException("interval");
            }
        }
    }
}
