using System;
namespace GALVETIX.Swift.WpfControls.Rule.Actions
{
    using System.Globalization;
    using System.Windows.Data;
    using GALVETIX.Swift.WpfControls.ExtensionMethods;

    /// <summary>
    /// if string is not empty, then return true;
    /// if string is empty, then return false;
    /// </summary>
    public class StringToEnableDisableConverter : IValueConverter
    {
        #region IValueConverter Members
        /// <summary>
        /// if string is not empty, then return true;
        /// if string is empty, then return false;
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Both null and whitespace-only text give false. Any other value is judged by its
            // ToString, so the number 0 gives true.
            if (value == null)
            {
                return false;
            }
            if (string.IsNullOrWhiteSpace(value.ToString()))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// One-way only. Any binding that writes back through this converter throws.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException(this.GetType().ToString() + " : The method 'ConvertBack' is not implemented.");
        }
        #endregion

    }/* StringToEnableDisableConverter */
}
