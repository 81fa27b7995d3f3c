/*
 * Header for a Modbus tree item that shows either an add or a delete button, and edits the Modbus
 * module's slave list through the DataKeeper. Button visibility is decided only in the Loaded
 * handler, so DataKeeper should be set before the control loads. After each change, the handlers
 * refresh the config tab view and then scroll it to the affected node.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using GALVETIX.Swift.EL.Modules.Plc;


namespace GALVETIX.Swift.CPS.Views.ElBaseModeViews
{
    /// <summary>
    /// Interaction logic for ModbusTreeItemHeaderControl.xaml
    /// </summary>
    public partial class ModbusTreeItemHeaderControl : UserControl
    {
        public ModbusTreeItemHeaderControl()
        {
            InitializeComponent();
            Loaded += TreeItemHeaderCntrl_Loaded;
        }

        private void TreeItemHeaderCntrl_Loaded(object sender, RoutedEventArgs e)
        {
            // An item that already holds a slave device offers only deletion. Otherwise, adding is
            // offered only when a Modbus module can be reached through the config tab view.
            if ((DataKeeper != null) && (DataKeeper.SlaveDevice != null))
            {
                AddBtn.Visibility = Visibility.Collapsed;
                DeleteBtn.Visibility = Visibility.Visible;
                return;
            }

            AddBtn.Visibility = DataKeeper?.ConfigTabView?.ModuleModbus == null ? Visibility.Collapsed : Visibility.Visible;
            DeleteBtn.Visibility = Visibility.Collapsed;
        }

        public void SetHeader(string headerStr)
        {
            textBlockTitle.Content = headerStr;
        }

        public ModbusDataKeeper DataKeeper { get; set; }

        /// <summary>
        /// Add device button click event 
        /// </summary>
        private void buttonAdd_Click(object sender, RoutedEventArgs e)
        {
            // create fake unique Connection data and add slave 
            string fakeConnection = Guid.NewGuid().ToString();
            // The new slave temporarily gets a GUID as its connection, so the view can scroll to
            // exactly this slave after the refresh. Its original connection is put back
            // afterwards.
            var slaveDeviceDefault = new SwiftElTcpModbusSlave();
            string connection = slaveDeviceDefault.Connection;
            slaveDeviceDefault.Connection = fakeConnection;


            DataKeeper.ConfigTabView?.ModuleModbus?.Slaves?.Add(slaveDeviceDefault);
            DataKeeper.ConfigTabView?.RefreshModbus();
            DataKeeper.ConfigTabView?.ScrollToSlaveDev(fakeConnection);

            // restore Connection data for default slave
            slaveDeviceDefault.Connection = connection;
        }

        /// <summary>
        /// Delete device button click event
        /// </summary>
        private void buttonDelete_Click(object sender, RoutedEventArgs e)
        {
            if ((DataKeeper != null) && (DataKeeper.SlaveDevice != null))
            {

                // The slave is removed before the refresh, so the rebuilt view no longer shows it.
                // The view then scrolls back to the Modbus config node.
                DataKeeper.ConfigTabView?.ModuleModbus?.Slaves?.Remove(DataKeeper.SlaveDevice);
                DataKeeper.ConfigTabView?.RefreshModbus();
                DataKeeper.ConfigTabView?.ScrollToModbusConfigNode();
            }
        }
    }
}
