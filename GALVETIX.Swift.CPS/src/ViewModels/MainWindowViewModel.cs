using GALVETIX.Swift.CPS.Helpers;
using GALVETIX.Swift.CPS.Properties;
using GALVETIX.Swift.EL.Objects.Validation;

namespace GALVETIX.Swift.CPS.ViewModels
{
    /// <summary>
    /// What the main window shows on behalf of the other screens.
    /// </summary>
    public static class MainWindowViewModel
    {
        /// <summary>
        /// Tells the user why an event-logic configuration did not pass its validation: the
        /// message of the first failed check that has one, else the general render error.
        /// </summary>
        public static void ShowValidationResult(ValidationInfo validationInfo)
        {
            if (validationInfo == null || validationInfo.IsValidly)
            {
                return;
            }
            string message = validationInfo.GetActualValidationMessage().ValidationErrorMessage;
            MessageBoxManager.ShowWarning(string.IsNullOrEmpty(message) ? Resources._msg_EventLogicConfigurationRenderError : message);
        }
    }
}
