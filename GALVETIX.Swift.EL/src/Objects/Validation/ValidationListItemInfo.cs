namespace GALVETIX.Swift.EL.Objects.Validation
{
    /// <summary>
    /// A validation result for one element of a list property, by index.
    /// </summary>
    public class ValidationListItemInfo : ValidationPropertyInfo
    {
        public ValidationListItemInfo(string propertyName, ValidationResults result, int index, string message = null)
            : base(propertyName, result, message)
        {
            Index = index;
        }

        /// <summary>
        /// The property name is taken from info; the next constructor lets another be given.
        /// </summary>
        public ValidationListItemInfo(ValidationPropertyInfo info, int index)
            : base(info?.PropertyName, info)
        {
            Index = index;
        }

        public ValidationListItemInfo(ValidationInfo info, string propertyName, int index)
            : base(propertyName, info)
        {
            Index = index;
        }

        public int Index { get; }

        /// <summary>
        /// Shown as Name[index]: message, e.g. Points[2]: followed by the error.
        /// </summary>
        public override string ToString() => $"{PropertyName}[{Index}]: {ValidationErrorMessage}";
    }
}
