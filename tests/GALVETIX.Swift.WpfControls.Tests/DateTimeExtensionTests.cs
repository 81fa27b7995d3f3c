using System;
using GALVETIX.Swift.WpfControls.DatetimeControl;
using Xunit;

namespace GALVETIX.Swift.WpfControls.Tests
{
    /// <summary>
    /// The date limits of the date box (SimpleFit): a date already inside the limit stays as it
    /// is, and one beyond it takes the limit's components into a date that exists.
    /// </summary>
    public class DateTimeExtensionTests
    {
        [Fact]
        public void A_date_is_limited_only_when_it_passes_the_limit()
        {
            var top = new DateTime(2021, 3, 15, 12, 0, 0);
            var bottom = new DateTime(2021, 3, 15, 12, 0, 0);

            Assert.Equal(new DateTime(2021, 1, 20, 8, 0, 0),
                new DateTime(2021, 1, 20, 8, 0, 0).CompareAndLimitTo(top, DateTimeComparator.ConsiderLimitationAsTop));
            Assert.Equal(new DateTime(2021, 5, 10, 8, 0, 0),
                new DateTime(2021, 5, 10, 8, 0, 0).CompareAndLimitTo(bottom, DateTimeComparator.ConsiderLimitationAsBottom));
            // Day 31 taken into February ends on its last day.
            Assert.Equal(new DateTime(2021, 2, 28, 10, 0, 0),
                new DateTime(2021, 3, 31, 10, 0, 0).CompareAndLimitTo(new DateTime(2021, 2, 28, 23, 0, 0), DateTimeComparator.ConsiderLimitationAsTop));
        }
    }
}
