namespace GALVETIX.Swift.EL.Objects.Validation
{
    #region Enums

    /// <summary>
    /// NotValidated is 0, so a default-initialised value reads as not validated rather than
    /// Success.
    /// </summary>
    public enum ValidationResults
    {
        /// <summary>
        ///   Value is not validated
        /// </summary>
        NotValidated = 0,

        /// <summary>
        ///   Validation checks passed
        /// </summary>
        Success = 1,

        /// <summary>
        ///   Validation checks failed
        /// </summary>
        Invalid = 2,

        /// <summary>
        ///   Internal error occured while validation was executed
        /// </summary>
        InternalError = 3
    }

    #endregion
}
