/*
 * Edits the iBeacon settings of a configuration. The constructor looks up the "iBeacon" module and
 * its "iBeacon.StateReport" companion in the configuration's module list, creating detached
 * instances when either is absent, and exposes the first through the BconModule dependency
 * property. The AddToReport check box then controls membership: checking it adds both modules to
 * the list when they were not found there, and unchecking removes both and disables the priority
 * and timeout inputs. The check box handlers rely on the configuration passed to the second
 * constructor.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using GALVETIX.Swift.CPS.Helpers;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Modules.Bcon;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.WpfControls.ExtensionMethods;
using GALVETIX.Swift.WpfControls.NumericControl;
using ComboBox = System.Windows.Controls.ComboBox;
using UserControl = System.Windows.Controls.UserControl;

namespace GALVETIX.Swift.CPS.Views.ElBaseModeViews
{
    /// <summary>
    /// Interaction logic for AppleBeacon.xaml
    /// </summary>
    public partial class AppleBeacon : UserControl
    {
        /// <summary>
        /// Maps each of the three TControl report actions to its localized display text.
        /// </summary>
        public readonly static Dictionary<TControl,string> TcontrolDecriptions = new Dictionary<TControl,string>{
                                                                                                                    { TControl.AddToReport, Properties.Resources.AddToReport },
                                                                                                                    { TControl.AddToReportAndPriorityTransmit, Properties.Resources.AddToReportAndPriorityTransmit },
                                                                                                                    { TControl.AddToReportAndImmediatelyTransmit, Properties.Resources.AddToReportAndImmediatelyTransmit },
                                                                                                               };
        public static DependencyProperty BconModuleProperty = DependencyProperty.Register(
            "BconModule", typeof(SwiftElBconModule), typeof(AppleBeacon));

        public SwiftElBconModule BconModule
        {
            get { return (SwiftElBconModule)GetValue(BconModuleProperty); }
            set { SetValue(BconModuleProperty, value); }
        }

        private readonly SwiftElConfiguration m_configuration;
        private readonly SwiftElBconReportModule m_bconReportModule;
        private bool m_hasModule;

        public AppleBeacon()
        {
            InitializeComponent();
        }

        public AppleBeacon(SwiftElConfiguration configuration)
        {
            m_configuration = configuration;
            // The module is found by type name, and the cast assumes any module named "iBeacon" is
            // a SwiftElBconModule.
            BconModule = (SwiftElBconModule)m_configuration.Modules.FirstOrDefault(m => m.TypeName == "iBeacon");
            // This is recorded before the fallback below, so it reflects whether the configuration
            // already held the module, which tells the Checked handler whether adding is needed.
            m_hasModule = BconModule != null;
            if (BconModule == null)
                BconModule = new SwiftElBconModule();

            // The report module is looked up independently, so it may be found even when the
            // "iBeacon" module was not, or the other way round.
            m_bconReportModule = (SwiftElBconReportModule)m_configuration.Modules.FirstOrDefault(m => m.TypeName == "iBeacon.StateReport");
            if (m_bconReportModule == null)
                m_bconReportModule = new SwiftElBconReportModule();
            
            InitializeComponent();
            // This is set after InitializeComponent so the check box exists. When the module was
            // found, checking the box runs the Checked handler, which then only enables the
            // dependent inputs.
            AddToReportBox.IsChecked = m_hasModule;
        }

        private void ToggleButton_OnChecked(object sender, RoutedEventArgs e)
        {
            // m_hasModule keeps both modules from being added a second time when the box starts
            // checked for a module already in the configuration.
            if (!m_hasModule)
            {
                m_configuration.Modules.Add(BconModule);
                m_configuration.Modules.Add(m_bconReportModule);
            }
            PriorityOfTheBconChangeEventBox.IsEnabled = true;
            PriorityOfTheBconTimeoutEventBox.IsEnabled = true;
            BconTimeoutMsBox.IsEnabled = true;
        }

        private void ToggleButton_OnUnchecked(object sender, RoutedEventArgs e)
        {
            // Both modules are removed together, so the pair stays in or out of the configuration
            // as one. Clearing m_hasModule makes the next check add them back.
            m_configuration.Modules.Remove(BconModule);
            m_configuration.Modules.Remove(m_bconReportModule);
            m_hasModule = false;
            PriorityOfTheBconChangeEventBox.IsEnabled = false;
            PriorityOfTheBconTimeoutEventBox.IsEnabled = false;
            BconTimeoutMsBox.IsEnabled = false;
        }
    }
}
