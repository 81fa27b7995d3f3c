/*
 * Clamps a DateTime against limits. CompareAndLimitTo enforces one bound, either as a ceiling or
 * as a floor, and GetFitDate chains two such calls to fit a value between a minimum and a maximum.
 * The SmartFit regime moves an out-of-range value onto the limit itself. The SimpleFit regime
 * copies the limit's calendar components into the value one at a time, from year down to
 * millisecond, and re-checks after each copy.
 */
using System;

namespace GALVETIX.Swift.WpfControls.DatetimeControl
{
    public static class DateTimeExtension
    {
        /// <summary>
        /// Returns input unchanged when it already satisfies the bound, or when the swap regime or
        /// comparator matches no case. Otherwise the result depends on swapRegime.
        /// </summary>
        public static DateTime CompareAndLimitTo(this DateTime input, DateTime itemToCompareWith, DateTimeComparator regime, DateTimeSwapRegime swapRegime = DateTimeSwapRegime.SimpleFit)
        {
            switch (swapRegime)
            {
                // SmartFit moves an out-of-range input by its exact distance to the limit, so the
                // result equals itemToCompareWith.
                case DateTimeSwapRegime.SmartFit:
                    {
                        switch (regime)
                        {
                            case DateTimeComparator.ConsiderLimitationAsTop:
                                if (DateTime.Compare(input, itemToCompareWith) > 0)
                                {
                                    // For input 2024-06-10 and limit 2024-06-01, ts is 9 days, and
                                    // input - ts gives 2024-06-01, the limit itself.
                                    TimeSpan ts = input - itemToCompareWith;
                                    return input - ts ;
                                }
                                return input;
                            case DateTimeComparator.ConsiderLimitationAsBottom:
                                if (DateTime.Compare(input, itemToCompareWith) < 0)
                                {
                                    TimeSpan ts = itemToCompareWith - input;
                                    // Adding the gap to an input below the floor lands exactly on
                                    // the floor.
                                    return input + ts;
                                }
                                return input;
                        }
                        break;
                    }
                // SimpleFit keeps as much of the input as it can and replaces only the components
                // that push it past the limit.
                case DateTimeSwapRegime.SimpleFit:
                    {
                        switch (regime)
                        {
                            case DateTimeComparator.ConsiderLimitationAsTop:
                                // An input at or below the ceiling already fits, and this check
                                // also ends the recursion.
                                if (DateTime.Compare(input, itemToCompareWith) <= 0)
                                {
                                    return input;
                                }
                                // The chain tests the largest component first. Because input is
                                // later than the limit, the first component that differs is the
                                // larger one, so that is the one replaced. Each replacement lowers
                                // the value, and the recursive call checks it again.
                                if (input.Year > itemToCompareWith.Year)
                                {
                                    // Day is capped for the target year, so 29 February moved into
                                    // a non-leap year becomes the 28th. Example: input 2025-03-10
                                    // with ceiling 2024-05-01 becomes 2024-03-10, which the
                                    // recursive call then accepts.
                                    return new DateTime(itemToCompareWith.Year, input.Month, Math.Min(input.Day, DateTime.DaysInMonth(itemToCompareWith.Year, input.Month)), input.Hour, input.Minute, input.Second,input.Millisecond, input.Kind).CompareAndLimitTo(itemToCompareWith,regime,swapRegime);
                                }
                                else if (input.Month > itemToCompareWith.Month)
                                {
                                    // The mixed components can form a date that does not exist,
                                    // such as day 31 taken into month 2, so the day is capped at
                                    // the last day of that month.
                                    return new DateTime(input.Year, itemToCompareWith.Month, Math.Min(input.Day, DateTime.DaysInMonth(input.Year, itemToCompareWith.Month)), input.Hour, input.Minute, input.Second, input.Millisecond, input.Kind).CompareAndLimitTo(itemToCompareWith, regime,swapRegime);
                                }
                                else if (input.Day > itemToCompareWith.Day)
                                {
                                    // No cap is needed because the day only shrinks within the
                                    // same month. Example: input 2024-05-20 with ceiling
                                    // 2024-05-12 becomes 2024-05-12 at the input's time of day.
                                    return new DateTime(input.Year, input.Month, itemToCompareWith.Day, input.Hour, input.Minute, input.Second, input.Millisecond, input.Kind).CompareAndLimitTo(itemToCompareWith, regime,swapRegime);
                                }
                                else if (input.Hour > itemToCompareWith.Hour)
                                {
                                    return new DateTime(input.Year, input.Month, input.Day, itemToCompareWith.Hour, input.Minute, input.Second, input.Millisecond, input.Kind).CompareAndLimitTo(itemToCompareWith, regime,swapRegime);
                                }
                                else if (input.Minute > itemToCompareWith.Minute)
                                {
                                    return new DateTime(input.Year, input.Month, input.Day, input.Hour, itemToCompareWith.Minute, input.Second, input.Millisecond, input.Kind).CompareAndLimitTo(itemToCompareWith, regime,swapRegime);
                                }
                                else if (input.Second > itemToCompareWith.Second)
                                {
                                    return new DateTime(input.Year, input.Month, input.Day, input.Hour, input.Minute, itemToCompareWith.Second, input.Millisecond, input.Kind).CompareAndLimitTo(itemToCompareWith, regime,swapRegime);
                                }
                                else if (input.Millisecond > itemToCompareWith.Millisecond)
                                {
                                    return new DateTime(input.Year, input.Month, input.Day, input.Hour, input.Minute, input.Second, itemToCompareWith.Millisecond, input.Kind).CompareAndLimitTo(itemToCompareWith, regime,swapRegime);
                                }
                                // Falls through to return input when none of the
                                // year-to-millisecond components is larger.
                                break;
                            case DateTimeComparator.ConsiderLimitationAsBottom:
                                // Mirror of the ceiling case: an input at or above the floor is
                                // returned as is, which ends the recursion.
                                if (DateTime.Compare(input, itemToCompareWith) >= 0)
                                {
                                    return input;
                                }
                                // Here the first differing component is the smaller one. It is
                                // raised to the limit's value and the result is checked again.
                                if (input.Year < itemToCompareWith.Year)
                                {
                                    return new DateTime(itemToCompareWith.Year, input.Month, Math.Min(input.Day, DateTime.DaysInMonth(itemToCompareWith.Year, input.Month)), input.Hour, input.Minute, input.Second, input.Millisecond, input.Kind).CompareAndLimitTo(itemToCompareWith, regime,swapRegime);
                                }
                                else if (input.Month < itemToCompareWith.Month)
                                {
                                    // Day is capped because the input's day may not exist in the
                                    // floor's month. For example, day 31 moved into month 4
                                    // becomes 30.
                                    return new DateTime(input.Year, itemToCompareWith.Month, Math.Min(input.Day, DateTime.DaysInMonth(input.Year, itemToCompareWith.Month)), input.Hour, input.Minute, input.Second, input.Millisecond, input.Kind).CompareAndLimitTo(itemToCompareWith, regime,swapRegime);
                                }
                                else if (input.Day < itemToCompareWith.Day)
                                {
                                    // Example: input 2024-05-03 08:00 with floor 2024-05-10 00:00
                                    // becomes 2024-05-10 08:00, which is at or above the floor.
                                    return new DateTime(input.Year, input.Month, itemToCompareWith.Day, input.Hour, input.Minute, input.Second, input.Millisecond, input.Kind).CompareAndLimitTo(itemToCompareWith, regime,swapRegime);
                                }
                                else if (input.Hour < itemToCompareWith.Hour)
                                {
                                    return new DateTime(input.Year, input.Month, input.Day, itemToCompareWith.Hour, input.Minute, input.Second, input.Millisecond, input.Kind).CompareAndLimitTo(itemToCompareWith, regime,swapRegime);
                                }
                                else if (input.Minute < itemToCompareWith.Minute)
                                {
                                    return new DateTime(input.Year, input.Month, input.Day, input.Hour, itemToCompareWith.Minute, input.Second, input.Millisecond, input.Kind).CompareAndLimitTo(itemToCompareWith, regime,swapRegime);
                                }
                                else if (input.Second < itemToCompareWith.Second)
                                {
                                    return new DateTime(input.Year, input.Month, input.Day, input.Hour, input.Minute, itemToCompareWith.Second, input.Millisecond, input.Kind).CompareAndLimitTo(itemToCompareWith, regime,swapRegime);
                                }
                                else if (input.Millisecond < itemToCompareWith.Millisecond)
                                {
                                    return new DateTime(input.Year, input.Month, input.Day, input.Hour, input.Minute, input.Second, itemToCompareWith.Millisecond, input.Kind).CompareAndLimitTo(itemToCompareWith, regime,swapRegime);
                                }
                                break;
                        }
                        break;
                    }
            }
            return input;
        }

        /// <summary>
        /// Applies minValue as a floor first and then maxValue as a ceiling. When minValue is later
        /// than maxValue, the ceiling step runs last and decides the result.
        /// </summary>
        public static DateTime GetFitDate(this DateTime input, DateTime minValue, DateTime maxValue, DateTimeSwapRegime swapRegime = DateTimeSwapRegime.SimpleFit)
        {
            // The second call receives the output of the first, so the order matters.
            return input.CompareAndLimitTo(minValue, DateTimeComparator.ConsiderLimitationAsBottom, swapRegime).CompareAndLimitTo(maxValue, DateTimeComparator.ConsiderLimitationAsTop, swapRegime);
        }
    }
}
