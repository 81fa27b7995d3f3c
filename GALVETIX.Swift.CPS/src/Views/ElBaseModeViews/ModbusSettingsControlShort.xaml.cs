/*
 * Gives a compact on/off switch for the configuration's Modbus PLC module and a button that adds
 * TCP slaves to it, without the slave and tag grids. When the module is disabled, its slaves are
 * copied into the tab view's LastSlaveDevList. When it is enabled again with no slaves, that list
 * is copied back. The m_loading flag keeps the Loaded setup from firing these add and remove
 * steps.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using GALVETIX.Swift.EL.Modules;
using GALVETIX.Swift.EL.Modules.Plc;
using GALVETIX.Swift.EL.Objects;

namespace GALVETIX.Swift.CPS.Views.ElBaseModeViews
{
    /// <summary>
    /// Interaction logic for ModbusSettingsControlShort.xaml
    /// </summary>
    public partial class ModbusSettingsControlShort : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Backs Module for XAML bindings; it is null when there is no configuration.
        /// </summary>
        public static readonly DependencyProperty ModuleProperty = DependencyProperty.Register("Module", typeof(SwiftElPlcModule), typeof(ModbusSettingsControlShort));


        private bool m_loading = true;
        private SwiftElConfiguration m_configuration;
        private ModbusDataKeeper m_modbusDataKeeper;


        public ModbusSettingsControlShort()
        {
            InitializeComponent();

            Loaded += ModbusSettingsControl_Loaded;
        }


        /// <summary>
        /// Without these arguments the checkbox handlers do nothing, because they require
        /// m_modbusDataKeeper.
        /// </summary>
        public ModbusSettingsControlShort(SwiftElConfiguration configuration, ModbusDataKeeper modbusDataKeeper) : this()
        {
            m_modbusDataKeeper = modbusDataKeeper;

            m_configuration = configuration;
        }

        /// <summary>
        /// Unlike the full control, a missing module is always replaced by a new empty one here;
        /// stored slaves are only brought back when the box is checked.
        /// </summary>
        private void ModbusSettingsControl_Loaded(object sender, RoutedEventArgs e)
        {
            m_loading = true;
            if (m_configuration == null)
            {
                isEnabledBox.IsEnabled = false;
                isEnabledBox.IsChecked = false;
                Module = null;
            }
            else
            {
                isEnabledBox.IsEnabled = true;
                Module = getModule();
                if (Module == null)
                {
                    Module = new SwiftElPlcModule();
                    isEnabledBox.IsChecked = false;
                }
                else
                {
                    isEnabledBox.IsChecked = true;
                }
            }
            m_loading = false;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void onPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public SwiftElPlcModule Module
        {
            get { return (SwiftElPlcModule)GetValue(ModuleProperty); }
            set
            {
                SetValue(ModuleProperty, value);
                onPropertyChanged("Module");
            }
        }


        /// <summary>
        /// Picks the first SwiftElPlcModule in the configuration's module list, or null.
        /// </summary>
        private SwiftElPlcModule getModule()
        {
            if (m_configuration != null)
                foreach (var module in m_configuration.Modules)
                {
                    var moduleModbus = module as SwiftElPlcModule;
                    if (moduleModbus != null)
                        return moduleModbus;
                }
            return null;
        }

        private void isEnabledBox_Checked(object sender, RoutedEventArgs e)
        {
            if (!m_loading && m_modbusDataKeeper != null)
            {
                if (!m_configuration.Modules.Contains(Module)) m_configuration.Modules.Add(Module);

                // Only an empty module gets the stored slaves, so re-enabling a module that still
                // has slaves does not add copies of them.
                if (Module.Slaves.Count < 1)
                {
                    foreach (var item in m_modbusDataKeeper.ConfigTabView.LastSlaveDevList)
                    {
                        Module.Slaves.Add(item);
                    }
                }

                // Refreshes the tab view and scrolls it to the Modbus configuration node so the
                // change is visible.
                m_modbusDataKeeper.ConfigTabView?.RefreshModbus();
                m_modbusDataKeeper.ConfigTabView?.ScrollToModbusConfigNode();
            }
        }

        private void isEnabledBox_Unchecked(object sender, RoutedEventArgs e)
        {
            if (!m_loading && m_modbusDataKeeper != null)
            {
                
                // The list is cleared first so it holds only the slaves of the latest disable, not
                // an accumulation.
                m_modbusDataKeeper.ConfigTabView.LastSlaveDevList.Clear();
                if (Module != null && Module.Slaves != null)
                    m_modbusDataKeeper.ConfigTabView.LastSlaveDevList.AddRange(Module.Slaves);

                // The module is removed after its slaves are copied; the Module object itself
                // stays bound to this control.
                if (m_configuration.Modules.Contains(Module))
                    m_configuration.Modules.Remove(Module);

                m_modbusDataKeeper?.ConfigTabView?.RefreshModbus();

                m_modbusDataKeeper?.ConfigTabView?.ScrollToModbusConfigNode();
            }
        }


        private void addBtn_Click(object sender, RoutedEventArgs e)
        {
            var moduleSettings = new SwiftElTcpModbusSlave();

            // Needs a non-null Module, which Loaded ensures whenever a configuration is present.
            Module.Slaves.Add(moduleSettings);
            m_modbusDataKeeper?.ConfigTabView?.RefreshModbus();
        }
    }
}
