/*
 * Base for the model classes that notifies bound views of property changes; subclass setters call
 * RaisePropertyChanged with the property name.
 */
using System.ComponentModel;

namespace TestRegion.Models
{
    public abstract class BusinessEntityBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected BusinessEntityBase()
        {

        }
    }


}
