using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace GALVETIX.Swift.EL.Objects
{
    /// <summary>
    /// Common base of the editable configuration objects (modules, CAN-LOG values) that the
    /// configurator handles without knowing their kind.
    /// </summary>
    public abstract class SwiftElConfigurationObject : INotifyPropertyChanged
    {
        private object m_parent;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The object that holds this one (a CAN-LOG value's module).
        /// </summary>
        public object GetParent() => m_parent;

        public void SetParent(object parent)
        {
            m_parent = parent;
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
