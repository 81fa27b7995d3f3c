using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace GALVETIX.Swift.CPS.Helpers
{
    /// <summary>
    /// Base of the view models of the configuration pages: tells bindings of changed properties and
    /// reports, per property, the errors of the validation attributes on it (IDataErrorInfo), so a
    /// bound field shows the message of its [CustomValidation] rule.
    /// </summary>
    public abstract class NotifycationAndValidationObject : INotifyPropertyChanged, IDataErrorInfo
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// The messages of every property that fails its validation, one a line; empty when all pass.
        /// </summary>
        public string Error
        {
            get
            {
                var results = new List<ValidationResult>();
                Validator.TryValidateObject(this, new ValidationContext(this, null, null), results, true);
                return string.Join("\n", results.Select(r => r.ErrorMessage));
            }
        }

        public string this[string columnName]
        {
            get
            {
                PropertyDescriptor property = TypeDescriptor.GetProperties(this)[columnName];
                if (property == null)
                {
                    return string.Empty;
                }
                var results = new List<ValidationResult>();
                Validator.TryValidateProperty(property.GetValue(this), new ValidationContext(this, null, null) { MemberName = columnName }, results);
                return string.Join("\n", results.Select(r => r.ErrorMessage));
            }
        }
    }
}
