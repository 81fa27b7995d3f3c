/*
 * A WPF control that switches a data-forwarder module in or out of an EL configuration's Modules
 * list. On Loaded it copies the global allow-forwarding flag and looks for a module whose TypeName
 * is "DataForwarder". If one is found it becomes Module with IsEnabledFeature set to Yes;
 * otherwise a new, unlisted module is created and the feature is set to No. Later changes to
 * IsEnabledFeature go through a static dependency-property callback that adds Module to, or
 * removes it from, that list. Each CLR property wrapper also raises PropertyChanged.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using GALVETIX.Common.Enums;
using GALVETIX.Common.Helpers;
using GALVETIX.Swift.CPS.Commands;
using GALVETIX.Swift.EL.Modules;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.WpfControls;
using GALVETIX.Swift.WpfControls.Helpers;

namespace GALVETIX.Swift.CPS.Views.ElBaseModeViews
{
    /// <summary>
    /// Interaction logic for RalrenexDataForwardingControl.xaml
    /// </summary>
    public partial class RalrenexDataForwardingControl : INotifyPropertyChanged
    {
        #region Members
        /// <summary>
        /// Configuration whose Modules list this control edits; when null, the checkbox is disabled
        /// and no list changes are made.
        /// </summary>
        private SwiftElConfiguration m_configuration;
        #endregion


        #region Properties

        /// <summary>
        /// The default is Yes, and WPF runs IsEnabledChange only when the value actually changes,
        /// so an assignment of Yes over the default Yes adds nothing to the list.
        /// </summary>
        public static readonly DependencyProperty IsEnabledFeatureProperty = DependencyProperty.Register(
            "IsEnabledFeature",
            typeof (EnumYesNo),
            typeof (RalrenexDataForwardingControl),
            new UIPropertyMetadata(EnumYesNo.Yes, IsEnabledChange));

        public static readonly DependencyProperty ModuleProperty = DependencyProperty.Register(
            "Module",
            typeof (SwiftElDataForwarderModule),
            typeof (RalrenexDataForwardingControl));

        /// <summary>
        /// Mirrors WpfControlsGlobalSettings.Current.AllowRalrenexDataForwarding and is refreshed
        /// each time the control loads.
        /// </summary>
        public static readonly DependencyProperty AllowForwardingProperty = DependencyProperty.Register(
            "AllowForwarding",
            typeof(bool),
            typeof(RalrenexDataForwardingControl));

        public SwiftElDataForwarderModule Module
        {
            get { return (SwiftElDataForwarderModule)GetValue(ModuleProperty); }
            set
            {
                SetValue(ModuleProperty, value);
                onPropertyChanged("Module");
            }
        }

        public EnumYesNo IsEnabledFeature
        {
            get { return (EnumYesNo)GetValue(IsEnabledFeatureProperty); }
            set 
            { 
                SetValue(IsEnabledFeatureProperty, value);
                onPropertyChanged("IsEnabledFeature");
            }
        }

        public bool AllowForwarding
        {
            get { return (bool)GetValue(AllowForwardingProperty); }
            set
            {
                SetValue(AllowForwardingProperty, value);
                onPropertyChanged("AllowForwarding");
            }
        }

        #endregion

        public RalrenexDataForwardingControl()
        {
            InitializeComponent();
            m_configuration = new SwiftElConfiguration();
            Loaded += RalrenexDataForwardingControl_Loaded;
        }

        public RalrenexDataForwardingControl(SwiftElConfiguration configuration)
        {
            m_configuration = configuration;
            InitializeComponent();
            Loaded += RalrenexDataForwardingControl_Loaded;
        }

        #region Event Handler
        void RalrenexDataForwardingControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Read on each Loaded event, so a change to the global setting shows up the next time
            // the control is loaded.
            AllowForwarding = WpfControlsGlobalSettings.Current.AllowRalrenexDataForwarding;

            // With no configuration there is nothing to attach a module to, so the feature is
            // forced to No and Module is cleared.
            if (m_configuration == null)
            {
                isEnabledBox.IsEnabled = false;
                IsEnabledFeature = EnumYesNo.No;
                Module = null;
            }
            else
            {
                isEnabledBox.IsEnabled = true;
                // The "as" cast yields null when the first match is not a
                // SwiftElDataForwarderModule, so that case is handled like a missing module below.
                Module =
                    m_configuration.Modules.FirstOrDefault(m => m.TypeName == "DataForwarder") as
                        SwiftElDataForwarderModule;
                if (Module == null)
                {
                    // Module is assigned before IsEnabledFeature because the change callback works
                    // on the current Module; this new module is not in the list yet, so switching
                    // to No removes nothing.
                    Module = new SwiftElDataForwarderModule();
                    IsEnabledFeature = EnumYesNo.No;
                }
                else
                {
                    isEnabledBox.IsEnabled = true;
                    // The found module is already in the list, so the Contains check in
                    // isEnabledChanged prevents a second copy.
                    IsEnabledFeature = EnumYesNo.Yes;
                }
            }
        }
        #endregion

        /// <summary>
        /// Routes the new IsEnabledFeature value to the owning instance, converting the EnumYesNo
        /// value to a bool through ConvertHelper.
        /// </summary>
        private static void IsEnabledChange(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            RalrenexDataForwardingControl control = o as RalrenexDataForwardingControl;
            if (control != null)
            {
                bool isEnabled = ConvertHelper.ConvertToBool(e.NewValue);
                control.isEnabledChanged(isEnabled);
            }
        }

        /// <summary>
        /// True adds Module and false removes it; the Contains checks keep repeated toggles from
        /// adding duplicates or removing a missing entry.
        /// </summary>
        private void isEnabledChanged(bool newValue)
        {
            if (m_configuration != null)
            {
                if (newValue)
                {
                    if (!m_configuration.Modules.Contains(Module))
                    {
                        m_configuration.Modules.Add(Module);
                    }
                }
                else
                {
                    if (m_configuration.Modules.Contains(Module))
                    {
                        m_configuration.Modules.Remove(Module);
                    }
                }
            }
        }


        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        protected void onPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }
}
