namespace GALVETIX.Swift.EL.Annotations
{
    /// <summary>
    /// Specifies assertion type.
    /// If the assertion method argument satisfies the condition, then the execution continues.
    /// Otherwise, execution is assumed to be halted
    /// </summary>
    public enum AssertionConditionType
    {
        /// <summary>
        ///<code>Assert(condition == true)</code>
        /// </summary>
        IS_TRUE = 0,

        /// <summary>
        ///<code>Assert(condition == false)</code>
        /// </summary>
        IS_FALSE = 1,

        /// <summary>
        ///<code>Assert(condition == null)</code>
        /// </summary>
        IS_NULL = 2,

        /// <summary>
        ///<code>Assert(condition != null)</code>
        /// </summary>
        IS_NOT_NULL = 3,
    }
}
