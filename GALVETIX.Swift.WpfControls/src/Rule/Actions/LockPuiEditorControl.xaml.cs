/*
 * A WPF dialog control that edits the on/off state of a SwiftElExtFuncLockPui function through a
 * two-state radio value. ShowFunctionEditor copies the function's IsActive flag into
 * LockRadioOnOff, shows the control as a dialog, and writes the value back only when OK set
 * DialogResult to true. GetDescriptionText turns the same flag into a single localized summary
 * line.
 */
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Modules;
using GALVETIX.Swift.EL.Modules.Ergonomic;
using GALVETIX.Swift.EL.Objects;
using System.Windows;
using System.Windows.Controls;
using GALVETIX.Swift.WpfControls.ExtensionMethods;
using GALVETIX.Swift.WpfControls.Helpers;
using System.Collections.Generic;
using GALVETIX.Swift.WpfControls.Properties;
using System.ComponentModel;

namespace GALVETIX.Swift.WpfControls.Rule.Actions
{
    public partial class LockPuiEditorControl : UserControl, IFunctionEditor, INotifyPropertyChanged
    {
        /// <summary>
        /// Stores the radio state so the XAML can bind to it; WPF bindings write this property
        /// directly and skip the CLR setter below.
        /// </summary>
        public static readonly DependencyProperty LockRadioOnOffProperty = DependencyProperty.Register("LockRadioOnOff",
            typeof(EnumLockRadioOnOff), typeof(LockPuiEditorControl));

        public LockPuiEditorControl()
        {
            InitializeComponent();
        }

        private void ButtonOk_Click(object sender, RoutedEventArgs e)
        {
            // ShowFunctionEditor reads this flag after the dialog returns, so it must be set
            // before the window closes.
            DialogResult = true;
            this.CloseWindow();
        }

        private void ButtonCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            this.CloseWindow();
        }

        public EnumLockRadioOnOff LockRadioOnOff
        {
            get { return (EnumLockRadioOnOff)this.GetValue(LockRadioOnOffProperty); }
            // PropertyChanged fires only when the value is set through this setter, not when a
            // binding updates the dependency property.
            set { this.SetValue(LockRadioOnOffProperty, value); onPropertyChanged("LockRadioOnOff"); }
        }

        public bool DialogResult { get; set; }

        public bool ShowFunctionEditor(SwiftElFunction function, object parentControl, SwiftElConfiguration elConfig)
        {
            // Throws InvalidCastException if the function is any other function type.
            var func = (SwiftElExtFuncLockPui)function;

            LockRadioOnOff = func.IsActive ? EnumLockRadioOnOff.LockRadioOn : EnumLockRadioOnOff.LockRadioOff;

            RuleHelper.ShowWindowDialog(this, parentControl,
                EnumLocalizer.GetFunctionLocalization(func, elConfig));
            // A new control starts with DialogResult false, so closing the window without either
            // button also counts as cancel and leaves the function unchanged.
            if (DialogResult == false)
            {
                return false;
            }
            // Only LockRadioOn makes the function active; any other value makes it inactive.
            func.IsActive = LockRadioOnOff == EnumLockRadioOnOff.LockRadioOn;
            return true;
        }

        /// <summary>
        /// Returns the description text of the function.
        /// </summary>
        public List<KeyValuePair<bool, string>> GetDescriptionText(SwiftElFunction function, SwiftElConfiguration elConfig, SwiftElEventModule rule)
        {
            var func = (SwiftElExtFuncLockPui)function;
            // The list always holds exactly one entry with key false, holding the active or
            // inactive text.
            List<KeyValuePair<bool, string>> returnsList = new List<KeyValuePair<bool, string>>();
            if (func.IsActive)
                returnsList.Add(new KeyValuePair<bool, string>(false, GALVETIX.Swift.WpfControls.Properties.Resources.SwiftElExtFuncLockPuiActiveText));
            else
                returnsList.Add(new KeyValuePair<bool, string>(false, GALVETIX.Swift.WpfControls.Properties.Resources.SwiftElExtFuncLockPuiInactiveText));

            return returnsList;
        }

        #region relay INotifyPropertyChanged to page

        /// <summary>
        /// Property changed event.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        protected void onPropertyChanged(string propertyName)
        {
            // Raise the event
            if (PropertyChanged != null)
            {
                // Skipped when nothing is subscribed, so setting the property without any listener
                // does not throw.
                PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

    }
}
