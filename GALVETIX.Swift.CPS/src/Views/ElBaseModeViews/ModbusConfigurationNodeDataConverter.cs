/*
 * Turns the values of a multi-binding into one ModbusDataKeeper that holds the configuration tab,
 * the tree, the tree item, the header control and the Modbus slave. The converter scans the values
 * by type, so their order in the binding does not matter. The keeper listens to the slave's
 * PropertyChanged event and rewrites the header text as "Id:Connection" on every change. It also
 * indents the tree item by 20 on the left.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using GALVETIX.Swift.EL.Modules.Plc;

namespace GALVETIX.Swift.CPS.Views.ElBaseModeViews
{
    public class ModbusConfigurationNodeDataConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            ConfigurationTabView configTabView = null;
            TreeView tree = null;
            TreeViewItem currentTreeViewItem = null;
            ModbusTreeItemHeaderControl headerControl = null;
            SwiftElModbusSlave slaveDevice = null;

            // Each slot keeps the first value of its type, and types that never appear stay null;
            // for example, values [TreeView, SwiftElModbusSlave] produce a keeper with only Tree
            // and SlaveDevice set.
            foreach (var item in values)
            {
                if (configTabView == null)
                {
                    configTabView = item as ConfigurationTabView;
                }

                if (tree == null)
                {
                    tree = item as TreeView;
                }

                if (currentTreeViewItem == null)
                {
                    currentTreeViewItem = item as TreeViewItem;
                }

                if (headerControl == null)
                {
                    headerControl = item as ModbusTreeItemHeaderControl;
                }

                if (slaveDevice == null)
                {
                    slaveDevice = item as SwiftElModbusSlave;
                }
            }

            // Each call to Convert builds a new keeper, and that keeper subscribes to the slave
            // again.
            return new ModbusDataKeeper(configTabView, tree, currentTreeViewItem, headerControl, slaveDevice);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            // The conversion works in one direction only, so a binding that writes back gets this
            // exception.
            throw new NotImplementedException(GetType().ToString() + " : The method 'ConvertBack' is not implemented.");
        }
    }


    public class ModbusDataKeeper
    {
        #region ctors

        public ModbusDataKeeper(ConfigurationTabView configTabView, TreeView treeView, TreeViewItem treeViewItem,
            ModbusTreeItemHeaderControl headerControl, SwiftElModbusSlave slaveDevice)
        {
            ConfigTabView = configTabView;
            Tree = treeView;
            CurrentTreeViewItem = treeViewItem;
            HeaderControl = headerControl;
            SlaveDevice = slaveDevice;

            if (SlaveDevice != null)
            {
                // The handler refreshes the header on any property change, whichever property it
                // is, so Id and Connection changes both show up.
                SlaveDevice.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(SlaveDevice_PropertyChanged);
            }

            // Sets the header text once at construction, before any change event has fired.
            refreshHeader();

            if (CurrentTreeViewItem != null)
            {
                // Indents the item by 20 on the left only, and the other sides stay at 0.
                CurrentTreeViewItem.Margin = new Thickness(20, 0, 0, 0);
            }
        }
        #endregion

        #region private methods

        /// <summary>
        /// a slave device has changed - refreshing header
        /// </summary>
        private void SlaveDevice_PropertyChanged(object sender,
            System.ComponentModel.PropertyChangedEventArgs e)
        {
            refreshHeader();
        }

        /// <summary>
        /// Refreshing header - integrate with ModbusTreeItemHeaderControl.
        /// </summary>
        private void refreshHeader()
        {
            // Does nothing if either the control or the slave is missing, so a partial keeper is
            // allowed.
            if (HeaderControl != null && SlaveDevice != null)
            {
                // Builds the text through string concatenation; for example, Id 3 with a
                // Connection whose text is COM1 gives "3:COM1".
                HeaderControl.SetHeader(SlaveDevice.Id + ":" + SlaveDevice.Connection);
            }
        }
        #endregion

        #region public members

        /// <summary>
        /// parent configuration tab view
        /// </summary>
        public ConfigurationTabView ConfigTabView { get; set; }

        /// <summary>
        /// modbus configuration tree
        /// </summary>
        public TreeView Tree { get; set; }

        /// <summary>
        /// current slave device (as treeviewitem)
        /// </summary>
        public TreeViewItem CurrentTreeViewItem { get; set; }

        /// <summary>
        /// each modbus configuration has one slave device
        /// </summary>
        public SwiftElModbusSlave SlaveDevice { get; set; }

        /// <summary>
        ///  header control that shows ID: Connection;
        /// </summary>
        public ModbusTreeItemHeaderControl HeaderControl { get; set; }
        #endregion
    }
}
