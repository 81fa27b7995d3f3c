/*
 * Lists and manages the transport profiles (radio and network) held in a configuration's module
 * list. A filtered collection view over that list feeds the grid, so adding or removing modules in
 * m_modules is what changes its contents. New profiles are picked from a popup list of types,
 * created by reflection, and added only after their editor dialog returns true. Existing profiles
 * are edited by button or double-click, marked as default, or deleted by button or the Delete key.
 * Deletion keeps at least one profile in each of the two categories and makes sure some transport
 * profile stays the default.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using static GALVETIX.Common.Base;
using GALVETIX.Swift.CPS.Helpers;
using GALVETIX.Swift.EL.Modules.Transport;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections;

namespace GALVETIX.Swift.CPS.Views.ElBaseModeViews
{
    using MessageBox = GALVETIX.Common.Base.MessageBox;
    /// <summary>
    /// Interaction logic for TransportSettingsGridCtrl.xaml
    /// </summary>
    public partial class TransportSettingsGridCtrl : UserControl
    {
        /// <summary>
        /// The selection handler treats the chosen item as a KeyValuePair&lt;Type, string&gt; and
        /// instantiates its key. Any type added here therefore needs a public parameterless
        /// constructor and a branch in OpenModuleEditor.
        /// </summary>
        public static Dictionary<Type, string> TransportDescriptions =  new Dictionary<Type, string>
                                                                                      {                                             
                            { typeof (SwiftElRadioTransportSettingsModule), GALVETIX.Swift.CPS.Properties.Resources.txtTransportRadioProfile },
                            { typeof (SwiftElNetworkTransportSettingsModule), GALVETIX.Swift.CPS.Properties.Resources.txtTransportNetworkProfile },
                        };

        public static readonly DependencyProperty TransportSettingsCollectionProperty = DependencyProperty.Register(
               "TransportSettingsCollection", typeof(ICollectionView), typeof(TransportSettingsGridCtrl));
        public ICollectionView TransportSettingsCollection
        {
            get { return (ICollectionView) GetValue(TransportSettingsCollectionProperty); }
            set { SetValue(TransportSettingsCollectionProperty, value); }
        }
        private readonly SwiftElModulesCollection m_modules;

        public TransportSettingsGridCtrl(SwiftElConfiguration cfg)
        {
            m_modules = cfg.Modules;
            // The view is built over cfg.Modules itself, the same collection held in m_modules,
            // rather than a copy of it.
            TransportSettingsCollection = new CollectionViewSource { Source = cfg.Modules }.View;
            // The filter keeps only SwiftElTransportSettingsModule instances and their subclasses,
            // hiding every other module in the configuration.
            TransportSettingsCollection.Filter = o =>
                                                    {
                                                        var module = o as SwiftElTransportSettingsModule;
                                                        return module is SwiftElTransportSettingsModule;
                                                    };
            
            InitializeComponent();
        }
        private void ButtonAdd_OnClick(object sender, RoutedEventArgs e)
        {
            // The popup holds the list of profile types, and picking one closes it in
            // Selector_OnSelectionChanged.
            SettingsPopup.IsOpen = true;
        }

        private void Selector_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            SettingsPopup.IsOpen = false;
            var combo=((ListBox)sender);
            if (combo.SelectedItem is KeyValuePair<Type, String>)
            {
                var o = (KeyValuePair<Type, String>)combo.SelectedItem;
                // This test rejects types not derived from SwiftElTransportSettingsModule before
                // CreateInstance's result is cast.
                if (o.Key.IsSubclassOf(typeof (SwiftElTransportSettingsModule)))
                {
                    var module = (SwiftElTransportSettingsModule)Activator.CreateInstance(o.Key);
                    // The new module joins the configuration only when the editor returns true, so
                    // cancelling leaves no blank profile behind.
                    if (OpenModuleEditor(module))
                    {
                        m_modules.Add(module);
                    }
                }
            }
            // Clearing the selection lets the same type be picked again next time. The selection
            // change this raises re-enters the handler with no selected item, which the type test
            // above skips.
            combo.SelectedValue = null;
        }
        private void ButtonEdit_OnClick(object sender, RoutedEventArgs e)
        {
            if (TransportSettingsGrid.SelectedValue is SwiftElTransportSettingsModule)
            {
                // The editor's result is not needed here, because the module is edited in place.
                OpenModuleEditor((SwiftElTransportSettingsModule)TransportSettingsGrid.SelectedValue);
            }
          
        }
        private void ButtonSetChecked_OnClick(object sender, RoutedEventArgs e)
        {
            // Only the selected module's IsDefault is set; this handler does not touch the flag on
            // other profiles.
            if (TransportSettingsGrid.SelectedValue is SwiftElTransportSettingsModule)
            {
                ((SwiftElTransportSettingsModule)TransportSettingsGrid.SelectedValue).IsDefault = true;
            }
        }

        private void ButtonDeleteItem_OnClick(object sender, RoutedEventArgs e)
        {
            deleteSelectedRecord();
        }

        private void deleteSelectedRecord()
        {
            if (TransportSettingsGrid.SelectedValue is SwiftElTransportSettingsModule)
            {
                var currentTransport = TransportSettingsGrid.SelectedValue as SwiftElTransportSettingsModule;
                // Profiles are counted by category. Network profiles count as WiFi, while radio
                // and any other transport type count together as the other category.
                var isWiFiTransport = isWiFiTransportSettingsModule(currentTransport);
                var count = 0;
                foreach (var module in m_modules)
                {
                    var transportSettingsModule = module as SwiftElTransportSettingsModule;
                    if (transportSettingsModule != null)
                        if (isWiFiTransportSettingsModule(transportSettingsModule) == isWiFiTransport)
                            count++;
                }

                // Deletion goes ahead only when another profile of the same category remains. For
                // example, with two radio profiles and one network profile, deleting a radio
                // profile proceeds, but deleting the network one shows the WiFi message.
                if (count > 1)
                {
                    m_modules.Remove(currentTransport);
                    SwiftElTransportSettingsModule lastTransport = null;
                    var isDefaultExist = false;
                    // After removal, the remaining profiles are scanned for a default. The loop
                    // stops at the first default found; otherwise lastTransport ends as the last
                    // transport module in collection order. Example: with [Radio B, Network C]
                    // remaining and neither a default, C becomes the default, even when the
                    // deleted profile was a radio one.
                    foreach (var module in m_modules)
                    {
                        if (module is SwiftElTransportSettingsModule)
                        {
                            lastTransport = (SwiftElTransportSettingsModule)module;
                            if (lastTransport.IsDefault)
                            {
                                isDefaultExist = true;
                                break;
                            }
                        }
                    }
                    if (!isDefaultExist && lastTransport != null)
                        lastTransport.IsDefault = true;
                }
                else
                {
                    // The message names the category that would be left empty.
                    if (isWiFiTransport)
                        MessageBox.ShowMessage
                            (Properties.Resources.CannotDeleteLastWiFiNetworkProfile,
                             Properties.Resources.txtSoftwareProductName,
                             Common.Enums.EnumMsgIcons.Information,
                             Common.Enums.EnumMessageDialogMode.Modal,
                             Common.Enums.EnumMsgBtns.OK,
                             this);
                    else
                        MessageBox.ShowMessage
                            (Properties.Resources.CannotDeleteLastRadioNetworkProfile,
                             Properties.Resources.txtSoftwareProductName,
                             Common.Enums.EnumMsgIcons.Information,
                             Common.Enums.EnumMessageDialogMode.Modal,
                             Common.Enums.EnumMsgBtns.OK,
                             this);
                }
            }
        }

        /// <summary>
        /// Defines if the provided instance of SwiftElTransportSettingsModule is WiFi settings module.
        /// </summary>
        /// <param name="module">Instance of SwiftElTransportSettingsModule to check.</param>
        /// <returns>True if module is WiFi settings module, otherwise -- false.</returns>
        private static bool isWiFiTransportSettingsModule(SwiftElTransportSettingsModule module)
        {
            // A module that is neither radio nor network falls through with false, so it is
            // grouped with the radio profiles.
            var result = false;
            if (module is SwiftElRadioTransportSettingsModule)
            {
                result = false;
            }
            else if (module is SwiftElNetworkTransportSettingsModule)
            {
                result = true;
            }

            return result;
        }

        private bool OpenModuleEditor(SwiftElTransportSettingsModule module)
        {
            // Dispatches to the window-based editor for the concrete type and returns its result.
            // Unknown types return false, which also stops Selector_OnSelectionChanged from adding
            // them.
            if (module is SwiftElRadioTransportSettingsModule)
            {
                return RadioTransportSettingsEritor.ShowDialog(module as SwiftElRadioTransportSettingsModule);
            }
            else if (module is SwiftElNetworkTransportSettingsModule)
            {
                return NetworkTransportSettingsEritor.ShowDialog(module as SwiftElNetworkTransportSettingsModule);
            }
            return false;
        }
        private void DataGrid_OnMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ClickCount == 2) //when double clicked
            {
                var currentModule = TransportSettingsGrid.SelectedValue as SwiftElTransportSettingsModule; // can be null
                // This resolves the row under the clicked element. It is null for clicks on
                // headers or empty space, so a double-click there does not open the editor for an
                // earlier selection.
                var row =
                    ItemsControl.ContainerFromElement((DataGrid)sender, e.OriginalSource as DependencyObject) as
                    DataGridRow;
                if (currentModule != null && row != null)
                    OpenModuleEditor(currentModule);
            }
        }

        private void TransportSettingsGrid_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // The Delete key runs the same guarded deletion as the delete button, including the
            // last-profile check.
            if (e.Key == Key.Delete)
            {
                deleteSelectedRecord();
            }
        }
    }
}
