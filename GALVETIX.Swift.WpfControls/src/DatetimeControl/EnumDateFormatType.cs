namespace GALVETIX.Swift.WpfControls.DatetimeControl
{
    /// <summary>
    /// Types of <see cref="Segment"/> and <see cref="ReactiveDateTimeControl"/>
    /// </summary>
    public enum EnumDateFormatType
    {
        /// <summary>
        /// Zero is the default, so an unset format type means a custom format string.
        /// </summary>
        CustomFormatString = 0,

        SystemDateTime = 1,
        SystemDateTimeWithSec = 2,
        SystemDateOnly = 3,

        SystemTimeOnlyLong = 4,
        SystemTimeOnlyShort = 5
    }
}
