/*
 * Lets the user turn the configuration's Modbus PLC module on or off and edit its slaves in one
 * grid and the selected slave's bool tags in a second grid. On load it finds the PLC module in the
 * configuration, or falls back to the module kept by the tab view or to a fresh one. The enable
 * checkbox adds or removes that module in the configuration. Cell editors write straight into the
 * bound slave or tag objects. The m_loading flag keeps these handlers from changing the model
 * while the view is being filled.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using GALVETIX.Swift.CPS.Controls;
using GALVETIX.Swift.CPS.Helpers;
using GALVETIX.Swift.EL.Modules;
using GALVETIX.Swift.EL.Modules.Plc;
using GALVETIX.Swift.EL.Objects;

namespace GALVETIX.Swift.CPS.Views.ElBaseModeViews
{
    /// <summary>
    /// Логика взаимодействия для ModbusSettingsControl.xaml
    /// </summary>
    public partial class ModbusSettingsControl : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Backs Module, so XAML bindings can follow the module this control edits; it may be null
        /// when there is no configuration.
        /// </summary>
        public static readonly DependencyProperty ModuleProperty = DependencyProperty.Register("Module", typeof(SwiftElPlcModule), typeof(ModbusSettingsControl));


        /// <summary>
        /// Starts true, so checkbox and editor events raised during InitializeComponent or the
        /// Loaded setup do not add, remove or overwrite model data.
        /// </summary>
        private bool m_loading = true;
        private SwiftElConfiguration m_configuration;
        private ConfigurationTabView m_tabView;
        private ModbusDataKeeper m_modbusDataKeeper;

        public ModbusSettingsControl()
        {
            InitializeComponent();

            Loaded += ModbusSettingsControl_Loaded;
        }


        /// <summary>
        /// Configuration, keeper and tab view are only set here; the parameterless constructor
        /// leaves the control with no configuration and a disabled checkbox.
        /// </summary>
        public ModbusSettingsControl(SwiftElConfiguration configuration, ModbusDataKeeper modbusDataKeeper,
            ConfigurationTabView tabView) : this()
        {
            m_modbusDataKeeper = modbusDataKeeper;

            m_configuration = configuration;
            m_tabView = tabView;
        }

        /// <summary>
        /// Runs on each Loaded event, so the module is looked up again every time the control is
        /// shown, in case the configuration changed while it was hidden.
        /// </summary>
        private void ModbusSettingsControl_Loaded(object sender, RoutedEventArgs e)
        {
            m_loading = true;
            if (m_configuration == null)
            {
                isEnabledBox.IsEnabled = false;
                isEnabledBox.IsChecked = false;
                // Without a configuration there is nothing to edit, so the grids are bound to
                // nothing.
                Module = null;
            }
            else
            {
                isEnabledBox.IsEnabled = true;
                Module = getModule();
                if (Module == null)
                {
                    // A module that is not in the configuration is still shown for editing: the
                    // one stored by the last uncheck if there is one, so its slaves come back,
                    // otherwise an empty one. The unchecked box marks that it is not part of the
                    // configuration.
                    if (m_tabView.ModuleModbusLastSave != null)
                        Module = m_tabView.ModuleModbusLastSave;
                    else
                        Module = new SwiftElPlcModule();
                    isEnabledBox.IsChecked = false;
                }
                else
                {
                    isEnabledBox.IsChecked = true;
                }


            }
            // Both grid sources depend on Module and on the slave selection, so they are raised
            // here by hand to rebind the grids.
            onPropertyChanged("DataSource");
            onPropertyChanged("DataSource2");


            // Only the first visit with slaves present auto-selects the first row and scrolls the
            // configuration tree to the Modbus node.
            if (dataGrid.SelectedItem == null && Module != null && Module.Slaves != null && Module.Slaves.Count > 0)
            {
                dataGrid.SelectedIndex = 0;
                dataGrid.Focus();
                m_tabView.ScrollToModbusConfigNode();
            }

            // Cleared last, so the IsChecked changes above do not reach the Checked and Unchecked
            // handlers.
            m_loading = false;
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
        /// Null when there is no module, which leaves the slave grid empty.
        /// </summary>
        public ObservableCollection<SwiftElModbusSlave> DataSource
        {
            get
            {
                return Module?.Slaves;
            }
        }

        /// <summary>
        /// Follows the slave grid's selection and is never raised automatically, so each handler
        /// that changes that selection or the tag list raises it itself.
        /// </summary>
        public ObservableCollection<SwiftElPlcBoolTag> DataSource2
        {
            get
            {
                return (dataGrid.SelectedItem as SwiftElModbusSlave)?.RemoteTags;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void onPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }


        /// <summary>
        /// Returns the first module in the configuration that is a SwiftElPlcModule, or null when
        /// there is none.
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
            // The Contains check keeps a repeated check from adding the same module twice.
            if (!m_loading && !m_configuration.Modules.Contains(Module)) m_configuration.Modules.Add(Module);
        }

        private void isEnabledBox_Unchecked(object sender, RoutedEventArgs e)
        {
            if (!m_loading)
            {
                if (m_configuration.Modules.Contains(Module))
                    m_configuration.Modules.Remove(Module);

                // Keeps the removed module on the tab view, so a later Loaded can show it again
                // with its slaves instead of a blank module.
                if (Module != null)
                    m_tabView.ModuleModbusLastSave = Module;
            }
        }


        private void addBtn_Click(object sender, RoutedEventArgs e)
        {
            var moduleSettings = new SwiftElTcpModbusSlave();
            // A new slave is a TCP slave.
            Module.Slaves.Add(moduleSettings);
            onPropertyChanged("DataSource");

            DataGridHelper.ScrollTo(dataGrid, moduleSettings);

            // Refreshes the tab view's Modbus display so the new slave appears there too.
            m_modbusDataKeeper?.ConfigTabView?.RefreshModbus();
        }

        private void deleteBtn_Click(object sender, RoutedEventArgs e)
        {
            var selectedItem = dataGrid.SelectedItem as SwiftElModbusSlave;

            if (selectedItem != null)
            {
                // The neighbour is found before removing, while the deleted row still gives it a
                // position; afterwards it becomes the new selection.
                var newItem = DataGridHelper.GetNeighbourRecord(dataGrid) as SwiftElModbusSlave;

                Module.Slaves.Remove(selectedItem);
                onPropertyChanged("DataSource");
                DataGridHelper.ScrollTo(dataGrid, newItem);

                // The selected slave changed, so the tag grid has to rebind to the neighbour's
                // tags.
                onPropertyChanged("DataSource2");
            }
        }

        private void IdModbus_ValueChanged(object sender, EventArgs e)
        {
            var idCntrl = sender as GALVETIX.Swift.WpfControls.NumericControl.NumericIntControl;
            if (idCntrl != null && !m_loading)
            {
                var item = idCntrl.CustomTag as SwiftElModbusSlave;
                if (item != null)
                {
                    // The cast narrows the control's integer to the byte-sized slave Id. Writing
                    // only on change means a rebinding row that raises ValueChanged with the same
                    // value leaves the slave untouched.
                    var newVal = (byte)idCntrl.ValueInt;
                    if (item.Id != newVal)
                        item.Id = newVal;
                }
            }
        }

        private void ConnectionModbus_Changed(object sender, TextChangedEventArgs e)
        {
            var textBox = sender as TextBoxCustom;
            if (textBox != null && !m_loading)
            {
                var item = textBox.CustomTag as SwiftElModbusSlave;
                // The comparison skips writes when the text box only echoes the bound value.
                if (item != null && item.Connection != textBox.Text)
                    item.Connection = textBox.Text;
            }
        }

        private void addDataBtn_Click(object sender, RoutedEventArgs e)
        {
            var selectedSlave = dataGrid.SelectedItem as SwiftElModbusSlave;
            // Tags belong to a slave, so nothing is added while no slave row is selected.
            if (selectedSlave != null)
            {
                var moduleSettings = new SwiftElPlcBoolTag();
                // New tags start as coils (SwiftElPlcBoolTag's own default).
                selectedSlave.RemoteTags.Add(moduleSettings);
                onPropertyChanged("DataSource2");

                DataGridHelper.ScrollTo(dataGrid2, moduleSettings);
            }
        }

        private void deleteDataBtn_Click(object sender, RoutedEventArgs e)
        {
            var selectedItem = dataGrid2.SelectedItem as SwiftElPlcBoolTag;

            // DataSource2 is null when no slave is selected.
            if (selectedItem != null && DataSource2 != null)
            {
                var newItem = DataGridHelper.GetNeighbourRecord(dataGrid2) as SwiftElPlcBoolTag;
                DataSource2.Remove(selectedItem);
                onPropertyChanged("DataSource2");
                DataGridHelper.ScrollTo(dataGrid2, newItem);
            }
        }

        private void dataGrid_SelectedCellsChanged(object sender, SelectedCellsChangedEventArgs e)
        {
            // Picking another slave changes which tag list DataSource2 returns. If no tag is then
            // selected, the first one is, so the tag buttons have a target.
            onPropertyChanged("DataSource2");
            if (!(dataGrid2.SelectedItem is SwiftElPlcBoolTag) && DataSource2 != null && DataSource2.Count > 0)
                dataGrid2.SelectedIndex = 0;
        }


        private void Address_Changed(object sender, EventArgs e)
        {
            var addressCntrl = sender as GALVETIX.Swift.WpfControls.NumericControl.NumericIntControl;
            if (addressCntrl != null && !m_loading)
            {
                var item = addressCntrl.CustomTag as SwiftElPlcBoolTag;
                if (item != null)
                {
                    // Narrowed to the tag's ushort Address and written only when it differs.
                    var newVal = (ushort)addressCntrl.ValueInt;
                    if (item.Address != newVal)
                        item.Address = newVal;
                }
            }
        }

        private void DataType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var combo = sender as ComboBoxCustom;
            if (combo != null && !m_loading)
            {
                var item = combo.CustomTag as SwiftElPlcBoolTag;
                if (item != null)
                {
                    // The combo items are KeyValuePair<Enum, string>, and only keys of type
                    // ModbusDataTypes are applied; any other selection leaves DataType as it is.
                    if (combo.SelectedItem is KeyValuePair<Enum, string>)
                    {
                        var pair = (KeyValuePair<Enum, string>)combo.SelectedItem;
                        if (pair.Key is ModbusDataTypes)
                        {
                            item.DataType = (ModbusDataTypes)pair.Key;
                        }
                    }
                }
            }
        }
    }
}
