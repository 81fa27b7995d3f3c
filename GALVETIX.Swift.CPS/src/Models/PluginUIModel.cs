/*
 * Describes one plugin entry for the UI, with a display name, a XAML name, a selection flag and a
 * command to run.
 */
using GALVETIX.Swift.CPS.Helpers;
using System.Windows.Input;

namespace GALVETIX.Swift.CPS.Models
{
    public class PluginUIModel : NotifycationAndValidationObject
    {
        private string _pluginName;
        private bool _isSelected;
        private string _xamlPluginName;
        public string PluginName
        {
            get { return _pluginName; }
            // A null assignment is ignored and keeps the previous name. A non-null value raises
            // PluginName even when it is unchanged.
            set
            {
                if (value == null)
                {
                    return;
                }
                _pluginName = value;
                OnPropertyChanged("PluginName");
            }
        }
        public string XamlPluginName
        {
            get { return _xamlPluginName; }
            // Ignores null like PluginName, but raises no change notification, so bindings do not
            // see updates.
            set
            {
                if (value == null)
                {
                    return;
                }
                _xamlPluginName = value;
            }
        }

        public ICommand Command { get; set; }

        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }

            // Raises IsSelected on every set, even when the value is unchanged.
            set
            {
                _isSelected = value;
                OnPropertyChanged("IsSelected");
            }
        }
    }
}
