using System.Windows;
using System.Windows.Controls;
using GALVETIX.Swift.EL.Objects;

namespace GALVETIX.Swift.CPS.Views.ElBaseModeViews
{
    /// <summary>
    /// Hidden transmission page. The event logic (015) has the protocol id and the input and
    /// playback kinds of hidden transmission but no module for it, so the page tells so and
    /// edits nothing.
    /// </summary>
    public class HiddenTransmissionControl : UserControl
    {
        public HiddenTransmissionControl(SwiftElConfiguration configuration)
        {
            var panel = new StackPanel { Margin = new Thickness(8) };
            panel.Children.Add(new TextBlock { Text = Properties.Resources.HiddenTransmission, FontWeight = FontWeights.Bold });
            panel.Children.Add(new TextBlock
            {
                Text = "This version of the event logic has no hidden transmission module.",
                Margin = new Thickness(0, 8, 0, 0),
                TextWrapping = TextWrapping.Wrap
            });
            Content = panel;
        }
    }
}
