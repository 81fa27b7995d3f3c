/*
 * Builds the Modbus configuration tree items from a multi-binding whose values are picked out by
 * type: a configuration view, a tree view and, optionally, a PLC module. The first item is the
 * Modbus settings item, followed by one item for each slave of the PLC. Every item gets a header
 * control and a ModbusDataKeeper that links the view, the tree, the item, the header and the
 * slave. The keeper is stored both on the header control and in the item's Tag, so either one
 * leads back to it.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using GALVETIX.Swift.CPS.Controls;
using GALVETIX.Swift.CPS.Helpers;
using GALVETIX.Swift.CPS.Views;
using GALVETIX.Swift.CPS.Views.ElBaseModeViews;
using GALVETIX.Swift.EL.Modules.Plc;
namespace GALVETIX.Swift.CPS.Converters
{
    public class ModbusDevicesTreeViewItemsConverterMulti : IMultiValueConverter
    {
        #region Implementation of IMultiValueConverter

        #region Public methods

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            ObservableCollection<TreeViewItem> resultList = new ObservableCollection<TreeViewItem>();
            // At least three bound values are required; otherwise the result is an empty list.
            if (values == null || values.Length < 3) return resultList;
            ConfigurationTabView grid = null;
            System.Windows.Controls.TreeView tree = null;
            SwiftElPlcModule plc = null;
            // Only the first value of each type is kept, so the bound values can come in any
            // order.
            foreach (object o in values)
            {
                if (grid == null)
                    grid = o as ConfigurationTabView;
                if (tree == null)
                    tree = o as System.Windows.Controls.TreeView;
                if (plc == null)
                    plc =
                           o as
                           SwiftElPlcModule;
            }
            // Without the view or the tree nothing is built, while a missing PLC still yields the
            // settings item.
            if (grid == null || tree == null)
                return resultList;

            TreeViewItemCustom tvi = new TreeViewItemCustom();

            ModbusTreeItemHeaderControl item = new ModbusTreeItemHeaderControl();
            // The settings item has no slave, so its keeper gets null in that place.
            ModbusDataKeeper dataKeeper = new ModbusDataKeeper(grid, tree, tvi, item, null);
            item.DataKeeper = dataKeeper;
            tvi.Tag = dataKeeper;
            tvi.Header = item;
            item.SetHeader(Properties.Resources.txtModbusSettingsTitle);
            tvi.Name = "ModbusConfiguration";
            resultList.Add(tvi);

            if (plc == null)
                return resultList;
            if (plc.Slaves != null)
            {
                // Each slave gets its own item, header and keeper, so a PLC with three slaves
                // gives four items in all.
                foreach (SwiftElModbusSlave slave in plc.Slaves)
                {
                    TreeViewItemCustom tvic = new TreeViewItemCustom();
                    ModbusTreeItemHeaderControl tempItem = new ModbusTreeItemHeaderControl();
                    ModbusDataKeeper keeper = new ModbusDataKeeper(grid, tree, tvic, tempItem, slave);
                    tempItem.DataKeeper = keeper;
                    tvic.Header = tempItem;
                    tempItem.HorizontalAlignment = HorizontalAlignment.Left;
                    tvic.Tag = keeper;
                    resultList.Add(tvic);
                }
            }
            return resultList;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            // The converter only works one way, so writing back through it throws.
            throw new NotImplementedException(GetType() + " : The method 'ConvertBack' is not implemented.");
        }

        #endregion

        #endregion
    }
}
