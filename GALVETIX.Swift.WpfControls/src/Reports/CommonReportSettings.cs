using System.Linq;
using System.Windows;
using System.Windows.Controls;
using GALVETIX.Swift.EL.Modules.Transport;
using GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections;

namespace GALVETIX.Swift.WpfControls.Reports
{
    /// <summary>
    /// The settings that the report profiles of a configuration share: which of them is the
    /// default one (017's report and transport pages show it above the list of profiles).
    /// </summary>
    public class CommonReportSettings : UserControl
    {
        private readonly ComboBox m_default = new ComboBox { DisplayMemberPath = "Name", MinWidth = 200, HorizontalAlignment = HorizontalAlignment.Left };

        public CommonReportSettings()
        {
            Content = m_default;
            m_default.SelectionChanged += (s, e) =>
            {
                foreach (SwiftElReportSettingsModule module in m_default.Items)
                {
                    module.IsDefault = ReferenceEquals(module, m_default.SelectedItem);
                }
            };
        }

        /// <summary>
        /// Shows the report profiles among the modules with the default one chosen.
        /// </summary>
        public void Init(SwiftElModulesCollection modules)
        {
            var profiles = modules.OfType<SwiftElReportSettingsModule>().ToList();
            m_default.ItemsSource = profiles;
            m_default.SelectedItem = profiles.FirstOrDefault(p => p.IsDefault);
        }
    }
}
