using System;
using System.Windows;
using System.Windows.Controls;
using GALVETIX.Swift.EL.Modules.GeoRoaming;
using GALVETIX.Swift.EL.Objects;

namespace GALVETIX.Swift.CPS.Views.ElBaseModeViews
{
    /// <summary>
    /// Geo-roaming page: the module's settings (priority, the channel for nowhere, the channel
    /// selector lock) and, while it is in the event logic, its rules: the radio zone and channel
    /// to switch to in a region, added, edited in the grid and removed.
    /// </summary>
    public class GeoRoamingControl : ElModulesPage
    {
        private readonly StackPanel m_rules = new StackPanel { Margin = new Thickness(16, 0, 0, 0) };

        public GeoRoamingControl(SwiftElConfiguration configuration)
            : base(configuration, "Geo Roaming", typeof(SwiftElGeoRoamingModule))
        {
            Root.Children.Add(m_rules);
            OnModuleChanged(typeof(SwiftElGeoRoamingModule), FindModule(configuration, typeof(SwiftElGeoRoamingModule)));
        }

        protected override void OnModuleChanged(Type moduleType, SwiftElConfigurationModule module)
        {
            m_rules.Children.Clear();
            var roaming = module as SwiftElGeoRoamingModule;
            if (roaming == null)
            {
                return;
            }

            var grid = new DataGrid
            {
                ItemsSource = roaming.RoamingRules,
                AutoGenerateColumns = false,
                CanUserAddRows = false,
                MinHeight = 120
            };
            grid.Columns.Add(new DataGridTextColumn { Header = "Region", Binding = new System.Windows.Data.Binding("Region") });
            grid.Columns.Add(new DataGridTextColumn { Header = "Radio Zone", Binding = new System.Windows.Data.Binding("RadioZone") });
            grid.Columns.Add(new DataGridTextColumn { Header = "Radio Channel", Binding = new System.Windows.Data.Binding("RadioChannel") });

            var add = new Button { Content = "Add", MinWidth = 75, Margin = new Thickness(0, 0, 5, 0) };
            var remove = new Button { Content = "Delete", MinWidth = 75 };
            add.Click += (s, e) =>
            {
                var rule = new SwiftElGeoRoamingRule();
                roaming.RoamingRules.Add(rule);
                grid.SelectedItem = rule;
            };
            remove.Click += (s, e) =>
            {
                var rule = grid.SelectedItem as SwiftElGeoRoamingRule;
                if (rule != null)
                    roaming.RoamingRules.Remove(rule);
            };
            var buttons = new StackPanel { Orientation = Orientation.Horizontal, Margin = new Thickness(0, 4, 0, 4) };
            buttons.Children.Add(add);
            buttons.Children.Add(remove);

            m_rules.Children.Add(buttons);
            m_rules.Children.Add(grid);
        }
    }
}
