/*
 * Edits the last-location module of an EL configuration. The constructor that takes a
 * configuration looks in its Modules for the first SwiftElLastLocation, or creates one and adds
 * it, and exposes it through the Module dependency property. A static helper builds the tree item
 * whose header is bound to a translated text. The debug checkbox handler uses a flag so that it
 * does not run again while it sets the box.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ElConn = GALVETIX.Swift.EL.Modules.Plc;
using GALVETIX.Swift.CPS.Helpers;
using GALVETIX.Swift.WpfControls.Rule;
using GALVETIX.Swift.CPS.Properties.Bindings;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Properties;
using GALVETIX.Swift.EL.Modules.GeoRoaming;

namespace GALVETIX.Swift.CPS.Views.ElBaseModeViews
{
    /// <summary>
    /// Interaction logic for LastLocationControl.xaml
    /// </summary>
    public partial class LastLocationControl : UserControl
    {
        /// <summary>
        /// Backs the Module property, so bindings in the XAML can observe changes when a new module
        /// is assigned.
        /// </summary>
        public static readonly DependencyProperty ModuleProperty = DependencyProperty
           .Register("Module", typeof(SwiftElLastLocation), typeof(LastLocationControl));

        #region private members

        /// <summary>
        /// Is false only while the Checked handler is running, so that its own IsChecked assignment
        /// cannot start the handler again.
        /// </summary>
        private bool m_allowCheckedChange =true;

        private SwiftElConfiguration m_configuration;

        #endregion

        #region ctor

        public LastLocationControl()
        {
            InitializeComponent();
        }

        public LastLocationControl(SwiftElConfiguration configuration)
        {
            // Expects a non-null configuration, because a missing module is added to its Modules
            // collection.
            m_configuration = configuration;
            // Module is set before InitializeComponent, so it already holds a value when the XAML
            // content is created.
            this.Module = getModule();
            if (this.Module == null)
            {
                this.Module = new SwiftElLastLocation();

                // The new module is added only if Modules does not already report an equal entry.
                if (!m_configuration.Modules.Contains(this.Module))
                {
                    m_configuration.Modules.Add(this.Module);
                }
            }

            InitializeComponent();
        }
        #endregion

        #region public members

        public SwiftElLastLocation Module
        {
            get { return (SwiftElLastLocation)GetValue(ModuleProperty); }
            set { SetValue(ModuleProperty, value); }
        }
        #endregion

        #region public methods

        internal static TreeViewItem GetTreeViewItem()
        {
            TreeViewItem elHardwareConfigurationItem = new TreeViewItem { Name = "LastLocation" };
            /// bind translated header
            var headerBinding = new txtLastLocation();
            headerBinding.SetBinding(elHardwareConfigurationItem, HeaderedItemsControl.HeaderProperty);

            return elHardwareConfigurationItem;
        }
        #endregion

        #region non public methods



        /// <summary>
        /// Returns the first SwiftElLastLocation (or derived) entry in Modules, later matches are
        /// ignored, and returns null when there is no configuration or no match.
        /// </summary>
        private SwiftElLastLocation getModule()
        {
            if (m_configuration != null)
            {
                foreach (var item in m_configuration.Modules)
                {
                    var receiver = item as SwiftElLastLocation;
                    if (receiver != null)
                    {
                        return receiver;
                    }
                }
            }
            return null;
        }
        #endregion

        #region event handlers

        private void checkBoxAllowDebug_Checked(object sender, RoutedEventArgs e)
        {
            if (m_allowCheckedChange == true)
            {
                try
                {
                    // The flag is cleared before the state changes and restored in finally, so an
                    // exception cannot leave the handler disabled.
                    m_allowCheckedChange = false;
                    RuleHelper.SetDebuModeForElConfig(m_configuration, false);
                    this.checkBoxAllowDebug.IsChecked = true;
                }
                finally
                {
                    m_allowCheckedChange = true;
                }
            }
        }
        #endregion


    }
}
