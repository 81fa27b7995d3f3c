namespace GALVETIX.Swift.EL.Objects.Validation
{
    /// <summary>
    /// A validation result for a whole object; its properties' results are nested in it.
    /// </summary>
    public class ValidationObjectInfo : ValidationInfo
    {
        public ValidationObjectInfo(object validatedObject, ValidationResults result, string message = null)
            : base(result, message)
        {
            ValidatedObject = validatedObject;
        }

        public object ValidatedObject { get; }

        public override string ToString() => $"{ValidatedObject}: {ValidationErrorMessage}";
    }
}
