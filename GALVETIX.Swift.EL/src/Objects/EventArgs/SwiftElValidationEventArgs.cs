using GALVETIX.Swift.EL.Objects.Validation;

namespace GALVETIX.Swift.EL.Objects.EventArgs
{
    /// <summary>
    /// Carries one validation result to Validated subscribers.
    /// </summary>
    public class SwiftElValidationEventArgs : System.EventArgs
    {
        public SwiftElValidationEventArgs(ValidationInfo validationInfo)
        {
            ValidationInfo = validationInfo;
        }

        public ValidationInfo ValidationInfo { get; }
    }
}
