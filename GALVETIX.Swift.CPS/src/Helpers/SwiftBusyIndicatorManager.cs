/*
 * Holds one shared busy state (flag, title, progress) and raises PropertyChanged on each set so
 * observers can refresh; a static initializer creates the single instance, which callers reach
 * through Instance.
 */
using System.ComponentModel;

namespace GALVETIX.Swift.CPS.Helpers
{
    [System.Obsolete]
    class SwiftBusyIndicatorManager: INotifyPropertyChanged
    {
        #region Fields

        private bool _isBusy;
        private string _busyIndicatorTitle;
        private int _busyIndicatorProgress;

        #endregion

        #region Properties

        public bool IsBusy
        {
            get { return _isBusy; }
            set
            {
                // Notifies even when the new value equals the old one; the string passed must
                // match the property name exactly for listeners filtering by name.
                _isBusy = value;
                OnPropertyChanged("IsBusy");
            }
        }

        public string BusyIndicatorTitle
        {
            get { return _busyIndicatorTitle; }
            set
            {
                _busyIndicatorTitle = value;
                OnPropertyChanged("BusyIndicatorTitle");
            }
        }

        public int BusyIndicatorProgress
        {
            get { return _busyIndicatorProgress; }
            set
            {
                _busyIndicatorProgress = value;
                OnPropertyChanged("BusyIndicatorProgress");
            }
        }

        public static SwiftBusyIndicatorManager Instance
        {
            get { return _instance; }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Private, so no code outside the class can create a second instance.
        /// </summary>
        private SwiftBusyIndicatorManager() {}

        #endregion

        #region Notify Properties

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Copying the delegate first stops a concurrent unsubscribe between the null check and
            // the call from invoking null.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        #region Singleton

        /// <summary>
        /// Runs once, during type initialization.
        /// </summary>
        static readonly SwiftBusyIndicatorManager _instance = new SwiftBusyIndicatorManager();
        #endregion
    }
}
