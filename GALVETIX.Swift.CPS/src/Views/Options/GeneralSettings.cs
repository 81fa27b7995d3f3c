using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using GALVETIX.Swift.CPS.Properties;

namespace GALVETIX.Swift.CPS.Views.Options
{
    /// <summary>
    /// The general options: the help texts of the pages, unfinished (beta) items, the change of
    /// the device mode by a firmware update, the folder of the sample configurations and the
    /// player of voice recordings.
    /// </summary>
    public class GeneralSettings : UserControl
    {
        public GeneralSettings()
        {
            var panel = new StackPanel { Margin = new Thickness(10) };
            panel.Children.Add(check("btn_HelpToolTip", nameof(UserSettings.HelpVisible), false));
            panel.Children.Add(check("Test", nameof(UserSettings.ShowBetaItems), true));
            panel.Children.Add(check("DeviceMode", nameof(UserSettings.AllowDeviceModeChange), false));

            var samples = new TextBox { Margin = new Thickness(0, 3, 0, 3) };
            samples.SetBinding(TextBox.TextProperty, staticBinding(nameof(UserSettings.SamplesFolderFullName)));
            var caption = new TextBlock { Margin = new Thickness(0, 6, 0, 0) };
            new ResourcesBindingExtension { ResourceKey = "menu_Samples" }.SetBinding(caption, TextBlock.TextProperty);
            panel.Children.Add(caption);
            panel.Children.Add(samples);

            var player = new TextBox { Margin = new Thickness(0, 3, 0, 3) };
            player.SetBinding(TextBox.TextProperty, new Binding(nameof(UserSettings.RalrenexPlayerPath)) { Source = UserSettings.Current, Mode = BindingMode.TwoWay });
            var playerCaption = new TextBlock { Margin = new Thickness(0, 6, 0, 0) };
            new ResourcesBindingExtension { ResourceKey = "txtRalrenexAudioPlayerPath" }.SetBinding(playerCaption, TextBlock.TextProperty);
            panel.Children.Add(playerCaption);
            panel.Children.Add(player);
            Content = panel;
        }

        private static CheckBox check(string textKey, string property, bool threeState)
        {
            var box = new CheckBox { IsThreeState = threeState, Margin = new Thickness(0, 3, 0, 3) };
            new ResourcesBindingExtension { ResourceKey = textKey }.SetBinding(box, ContentControl.ContentProperty);
            box.SetBinding(ToggleButton.IsCheckedProperty, staticBinding(property));
            return box;
        }

        /// <summary>
        /// A two-way binding to a static property of <see cref="UserSettings"/>.
        /// </summary>
        private static Binding staticBinding(string property)
        {
            return new Binding { Path = new PropertyPath("(0)", typeof(UserSettings).GetProperty(property)), Mode = BindingMode.TwoWay };
        }
    }
}
