using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using GALVETIX.Swift.Configurations.Models.Gpio;
using GALVETIX.Swift.CPS.Properties;
using GALVETIX.Swift.DeviceConnectors;

namespace GALVETIX.Swift.CPS.Views.ConfigurationViews
{
    /// <summary>
    /// The pins page: one row a pin of the device, its profile and the settings that profile
    /// allows, each chosen among the values the pin offers.
    /// </summary>
    public class PinsSettingView : UserControl
    {
        public PinsSettingView(SwiftDevice device, GpiosSettingsBase settings)
        {
            Settings = settings;
            var grid = new DataGrid
            {
                ItemsSource = settings?.Pios,
                AutoGenerateColumns = false,
                CanUserAddRows = false,
                CanUserDeleteRows = false,
                Margin = new Thickness(10)
            };
            // A pin that is not configurable keeps its settings.
            var fixedPin = new DataTrigger { Binding = new Binding(nameof(PioSettingsBase.IsNotConfigurable)), Value = true };
            fixedPin.Setters.Add(new Setter(IsEnabledProperty, false));
            grid.RowStyle = new Style(typeof(DataGridRow)) { Triggers = { fixedPin } };
            var number = new DataGridTextColumn { Binding = new Binding(nameof(PioSettingsBase.PioNumber)), IsReadOnly = true };
            new ResourcesBindingExtension { ResourceKey = "Pin" }.SetBinding(number, DataGridColumn.HeaderProperty);
            grid.Columns.Add(number);
            grid.Columns.Add(choice("PinSettings_Header", nameof(PioSettingsBase.PioProfile), nameof(PioSettingsBase.PioProfiles), null));
            grid.Columns.Add(choice("ActiveLevel", nameof(PioSettingsBase.ActiveLevel), nameof(PioSettingsBase.ActiveLevels), nameof(PioSettingsBase.ActiveLevelsEnabled)));
            grid.Columns.Add(choice("PullUp", nameof(PioSettingsBase.DefaultPullState), nameof(PioSettingsBase.DefaultPullStates), nameof(PioSettingsBase.DefaultPullStatesEnabled)));
            grid.Columns.Add(choice("LogicLevel", nameof(PioSettingsBase.TriggerLevel), nameof(PioSettingsBase.TriggerLevels), nameof(PioSettingsBase.TriggerLevelsEnabled)));
            grid.Columns.Add(choice("Debounce", nameof(PioSettingsBase.DebounceTimeout), nameof(PioSettingsBase.DebounceTimeouts), nameof(PioSettingsBase.DebounceTimeoutsEnabled)));
            grid.Columns.Add(choice("DefaultState", nameof(PioSettingsBase.DefaultOutputState), nameof(PioSettingsBase.DefaultOutputStates), nameof(PioSettingsBase.DefaultOutputStatesEnabled)));
            Content = grid;
        }

        public GpiosSettingsBase Settings { get; private set; }

        internal static TreeViewItem GeTreeViewItem()
        {
            return SettingsPage.TreeItem(typeof(GpiosSettingsBase).Name, "PinSettings_Header");
        }

        /// <summary>
        /// A column that chooses the pin's value at path among its values at itemsPath; where the
        /// pin's profile has no such setting (enabledPath) it can't be changed.
        /// </summary>
        private static DataGridTemplateColumn choice(string headerKey, string path, string itemsPath, string enabledPath)
        {
            var box = new FrameworkElementFactory(typeof(ComboBox));
            box.SetBinding(ItemsControl.ItemsSourceProperty, new Binding(itemsPath));
            box.SetBinding(Selector.SelectedItemProperty, new Binding(path) { Mode = BindingMode.TwoWay, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
            if (enabledPath != null)
            {
                box.SetBinding(UIElement.IsEnabledProperty, new Binding(enabledPath));
            }
            var column = new DataGridTemplateColumn { CellTemplate = new DataTemplate { VisualTree = box } };
            new ResourcesBindingExtension { ResourceKey = headerKey }.SetBinding(column, DataGridColumn.HeaderProperty);
            return column;
        }
    }
}
