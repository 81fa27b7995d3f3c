using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.WpfControls.Rule;

namespace GALVETIX.Swift.CPS.Views.ElBaseModeViews
{
    /// <summary>
    /// An event-logic page over configuration modules: one section a module type, with a box
    /// that puts the module into the configuration's Modules (a new one, or the one it held) or
    /// takes it out, and the module's plain settings (ElPropertiesPanel), written back to the
    /// module whenever the focus leaves them and when the page closes. Derived pages add what
    /// the plain settings don't cover (AddContent).
    /// </summary>
    public class ElModulesPage : UserControl
    {
        private readonly List<Action> m_savers = new List<Action>();

        protected ElModulesPage(SwiftElConfiguration configuration, string title, params Type[] moduleTypes)
        {
            Configuration = configuration;
            Root = new StackPanel { Margin = new Thickness(8) };
            Root.Children.Add(new TextBlock { Text = title, FontWeight = FontWeights.Bold, Margin = new Thickness(0, 0, 0, 8) });
            foreach (var type in moduleTypes)
            {
                Root.Children.Add(createSection(type));
            }
            Content = new ScrollViewer { Content = Root, VerticalScrollBarVisibility = ScrollBarVisibility.Auto };
            Unloaded += (s, e) => SaveAll();
        }

        protected SwiftElConfiguration Configuration { get; }

        protected StackPanel Root { get; }

        /// <summary>
        /// The module of the type the configuration holds, or null.
        /// </summary>
        public static SwiftElConfigurationModule FindModule(SwiftElConfiguration configuration, Type moduleType)
        {
            return configuration?.Modules.FirstOrDefault(m => m.GetType() == moduleType);
        }

        /// <summary>
        /// A type's name in words without the EL prefix and the "Module" ending:
        /// "SwiftElTiedBeaconCoreModule" as "Tied Beacon Core".
        /// </summary>
        public static string TypeTitle(Type type)
        {
            string name = type.Name;
            if (name.StartsWith("SwiftEl", StringComparison.Ordinal))
                name = name.Substring(7);
            if (name.EndsWith("Module", StringComparison.Ordinal) && name.Length > 6)
                name = name.Substring(0, name.Length - 6);
            return Regex.Replace(name, "(?<=[a-z0-9])(?=[A-Z])", " ");
        }

        /// <summary>
        /// Writes every section's fields back to its module.
        /// </summary>
        public void SaveAll()
        {
            foreach (var save in m_savers)
            {
                save();
            }
        }

        /// <summary>
        /// Called when a section's module comes into being or goes; derived pages refresh what
        /// they show of it.
        /// </summary>
        protected virtual void OnModuleChanged(Type moduleType, SwiftElConfigurationModule module)
        {
        }

        private UIElement createSection(Type moduleType)
        {
            var existing = FindModule(Configuration, moduleType);
            SwiftElConfigurationModule module = existing;
            ElPropertiesPanel panel = null;

            var box = new CheckBox
            {
                Content = TypeTitle(moduleType),
                IsChecked = existing != null,
                IsEnabled = Configuration != null,
                Margin = new Thickness(0, 4, 0, 4)
            };
            var holder = new ContentControl { Margin = new Thickness(16, 0, 0, 8) };

            Action save = () =>
            {
                if (panel != null && module != null)
                {
                    panel.Save(module);
                }
            };
            Action show = () =>
            {
                if (box.IsChecked == true && module != null)
                {
                    panel = new ElPropertiesPanel(module, typeof(SwiftElConfigurationModule), ElPropertiesPanel.RegionChoices(Configuration));
                    panel.LostKeyboardFocus += (s, e) => save();
                    holder.Content = panel;
                }
                else
                {
                    panel = null;
                    holder.Content = null;
                }
            };
            box.Checked += (s, e) =>
            {
                if (module == null)
                {
                    module = (SwiftElConfigurationModule)Activator.CreateInstance(moduleType);
                }
                if (!Configuration.Modules.Contains(module))
                {
                    try
                    {
                        Configuration.Modules.Add(module);
                    }
                    catch (Exception x)
                    {
                        Helpers.MessageBoxManager.ShowError(x.Message);
                        box.IsChecked = false;
                        return;
                    }
                }
                show();
                OnModuleChanged(moduleType, module);
            };
            box.Unchecked += (s, e) =>
            {
                save();
                if (module != null)
                {
                    Configuration.Modules.Remove(module);
                }
                show();
                OnModuleChanged(moduleType, null);
            };
            m_savers.Add(save);
            show();

            var section = new StackPanel();
            section.Children.Add(box);
            section.Children.Add(holder);
            return section;
        }
    }
}
