namespace GALVETIX.Swift.WpfControls.DatetimeControl
{
    /// <summary>
    /// Regulates behavior for min and max value out of range
    /// </summary>
    internal enum MinMaxBehavior
    {
        /// <summary>
        /// No member is zero, so default(MinMaxBehavior) matches neither named value.
        /// </summary>
        AutoCorrect = 1,
        BoolOutput = 2
    }
}
