/*
 * Base for entities that notify bindings of changes: subclasses call RaisePropertyChanged with a
 * property's name, and nothing is raised while no handler is attached.
 */
using System.ComponentModel;

namespace GALVETIX.Swift.CPS.Rules
{
    public abstract class BusinessEntityBase : INotifyPropertyChanged
    {
        #region Events
        /// <summary>
        /// Property changed event
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Protected methods

        /// <summary>
        /// Raises <see cref="PropertyChanged"/> event
        /// </summary>
        /// <param name="propertyName"></param>
        protected void RaisePropertyChanged(string propertyName)
        {
            // Reading the event into a local first keeps the null check and the call on the same
            // handler list.
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
