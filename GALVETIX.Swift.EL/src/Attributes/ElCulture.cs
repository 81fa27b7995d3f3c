namespace GALVETIX.Swift.EL.Attributes
{
    /// <summary>
    /// Supported localization cultures
    /// </summary>
    public enum ElCulture
    {
        /// <summary>
        /// Each culture must be convertible by ToCultureInfo, which localization attributes call
        /// when built.
        /// </summary>
        En,
        Ru
    }
}
