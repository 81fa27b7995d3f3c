using System.Windows.Controls;

namespace GALVETIX.Swift.WpfControls.DatetimeControl
{
    /// <summary>
    /// Types of dates comparators
    /// </summary>
    public enum DateTimeComparator
    {
        /// <summary>
        /// For top Limitation in LimitationBehavior says that limitations borders is including.
        /// </summary>
        ConsiderLimitationAsTop = 1,

        /// <summary>
        /// For bottom Limitation in LimitationBehavior says that limitations borders is including.
        /// </summary>
        ConsiderLimitationAsBottom = 2
    }
}
