/*
 * Describes one bindable data port entry, with a name and a default flag; each setter raises its
 * notification only when the value changes.
 */
using GALVETIX.Swift.CPS.Rules;

namespace GALVETIX.Swift.CPS.Models
{
    public class DataPortModel : BusinessEntityBase
    {
        private string _name = string.Empty;
        bool _active;

        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                if (_name != value)
                {
                    _name = value;
                    RaisePropertyChanged("Name");
                }
            }
        }

        /// <summary>
        /// Backed by _active. It raises Default only on a real change, so setting the same value
        /// does not refresh bindings.
        /// </summary>
        public bool Default
        {
            get { return _active; }
            set
            {
                if (_active != value)
                {
                    _active = value;
                    RaisePropertyChanged("Default");
                }
            }
        }
    }
}
