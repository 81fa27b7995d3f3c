using System.ComponentModel;

namespace GALVETIX.Swift.EL.Objects
{
    /// <summary>
    /// Common base of the editable configuration objects (modules, CAN-LOG values) that the
    /// configurator handles without knowing their kind.
    /// </summary>
    public abstract class SwiftElConfigurationObject : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
