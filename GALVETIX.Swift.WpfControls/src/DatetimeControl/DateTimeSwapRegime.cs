namespace GALVETIX.Swift.WpfControls.DatetimeControl
{
    /// <summary>
    /// Types of swaping regimes.
    /// </summary>
    public enum DateTimeSwapRegime
    {
        /// <summary>
        /// Smart fit means that opposite segments will be changed (added 1 or substract 1) by custom call <see cref="FitAllSegments()"/>.
        /// All changes are animated by GUI.
        /// Usefull for simple segment changes.
        /// </summary>
        SmartFit = 1,

        /// <summary>
        /// Simple fit means that segments and values inside will be fitted abruptly.
        /// After fitting no changes are done.
        /// </summary>
        SimpleFit = 2
    }
}
