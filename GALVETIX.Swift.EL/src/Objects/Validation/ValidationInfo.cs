using System.Collections.Generic;
using System.Linq;

namespace GALVETIX.Swift.EL.Objects.Validation
{
    /// <summary>
    /// Result of a validation step. Nested results raise this result to the worst of them, so the
    /// root tells whether anything below it failed.
    /// </summary>
    public class ValidationInfo
    {
        private readonly List<ValidationInfo> m_nested = new List<ValidationInfo>();

        public ValidationInfo(ValidationResults result, string message)
        {
            ValidationResult = result;
            ValidationErrorMessage = message;
        }

        public ValidationResults ValidationResult { get; protected set; }

        public string ValidationErrorMessage { get; protected set; }

        public IReadOnlyList<ValidationInfo> NestedValidations => m_nested;

        /// <summary>
        /// Neither Invalid nor InternalError, here or in any nested result.
        /// </summary>
        public bool IsValidly => ValidationResult != ValidationResults.Invalid && ValidationResult != ValidationResults.InternalError;

        /// <summary>
        /// Adds a nested result and returns this one.
        /// </summary>
        public ValidationInfo NestedValidation(ValidationInfo info)
        {
            if (info == null) return this;
            m_nested.Add(info);
            if (info.ValidationResult > ValidationResult)
                ValidationResult = info.ValidationResult;
            return this;
        }

        /// <summary>
        /// The first failed result that carries a message, searched depth first; this one when
        /// nothing below has a message.
        /// </summary>
        public ValidationInfo GetActualValidationMessage()
        {
            if (IsValidly) return this;
            foreach (var nested in m_nested.Where(n => !n.IsValidly))
            {
                var actual = nested.GetActualValidationMessage();
                if (!string.IsNullOrEmpty(actual.ValidationErrorMessage))
                    return actual;
            }
            return this;
        }

        public override string ToString() => $"{ValidationResult}: {ValidationErrorMessage}";

        protected void CopyNested(ValidationInfo info)
        {
            if (info == null) return;
            foreach (var nested in info.m_nested)
                m_nested.Add(nested);
        }
    }
}
