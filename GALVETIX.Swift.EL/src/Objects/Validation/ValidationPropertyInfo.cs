namespace GALVETIX.Swift.EL.Objects.Validation
{
    /// <summary>
    /// A validation result tied to the property it was found on.
    /// </summary>
    public class ValidationPropertyInfo : ValidationInfo
    {
        public ValidationPropertyInfo(string propertyName, ValidationResults result, string message = null)
            : base(result, message)
        {
            PropertyName = propertyName;
        }

        /// <summary>
        /// Takes over the result, message and nested results of another validation.
        /// </summary>
        public ValidationPropertyInfo(string propertyName, ValidationInfo info)
            : base(info?.ValidationResult ?? ValidationResults.NotValidated, info?.ValidationErrorMessage)
        {
            PropertyName = propertyName;
            CopyNested(info);
        }

        public string PropertyName { get; }

        public override string ToString() => $"{PropertyName}: {ValidationErrorMessage}";
    }
}
