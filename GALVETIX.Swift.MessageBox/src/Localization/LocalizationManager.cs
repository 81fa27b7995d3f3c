using System.Globalization;
using System.Resources;
using System.Windows;

namespace GALVETIX.Swift.MessageBox.Localization
{
    /// <summary>
    /// Set of localization labels.
    /// </summary>
    internal static class LocalizationManager
    {
        /// <summary>
        /// Change message box window language culture.
        /// </summary>
        /// <param name="info">New culture information.</param>
        internal static void ChangeLanguage(CultureInfo info)
        {
            // A null culture keeps whichever language was last selected, English at start.
            if (info == null)
                return;
            // Only the exact names en-US and ru-RU switch the language. Other cultures, including
            // neutral ones such as "ru", leave the current manager unchanged.
            switch (info.Name)
            {
                case "en-US":
                    // A new ResourceManager is created on each call, even when the language does
                    // not change.
                    _resourceManager = new ResourceManager("GALVETIX.Swift.MessageBox.Localization.en", 
                        System.Reflection.Assembly.GetExecutingAssembly());
                    break;
                case "ru-RU":
                    _resourceManager = new ResourceManager("GALVETIX.Swift.MessageBox.Localization.ru", 
                        System.Reflection.Assembly.GetExecutingAssembly());
                    break;
            }
        }

        /// <summary>
        /// The resource manager for getting specific localization label.
        /// </summary>
        private static ResourceManager _resourceManager = new ResourceManager("GALVETIX.Swift.MessageBox.Localization.en", System.Reflection.Assembly.GetExecutingAssembly());

        #region Getters of localization resources

        /// <summary>
        /// The localization value of the 'Yes' button from the current culture.
        /// </summary>
        internal static string YesButtonContent { get { return _resourceManager.GetString("YesButton"); } }
        /// <summary>
        /// The localization value of the 'No' button from the current culture.
        /// </summary>
        internal static string NoButtonContent { get { return _resourceManager.GetString("NoButton"); } }
        /// <summary>
        /// The localization value of the 'Cancel' button from the current culture.
        /// </summary>
        internal static string CancelButtonContent { get { return _resourceManager.GetString("CancelButton"); } }
        /// <summary>
        /// The localization value of the 'SHOW AGAIN' checkbox from the current culture.
        /// </summary>
        internal static string CheckBoxContent { get { return _resourceManager.GetString("CheckBox"); } }

        #endregion
    }
}
