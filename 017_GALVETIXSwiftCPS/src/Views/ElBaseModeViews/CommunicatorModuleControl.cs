using System.Windows;
using System.Windows.Controls;
using GALVETIX.Swift.EL.Objects;

namespace GALVETIX.Swift.CPS.Views.ElBaseModeViews
{
    /// <summary>
    /// Communicator page (forwarding to an IP address and port or to the radio network). The
    /// event logic (015) has no communicator module, so the page tells so and edits nothing.
    /// </summary>
    public class CommunicatorModuleControl : UserControl
    {
        public CommunicatorModuleControl(SwiftElConfiguration configuration)
        {
            var panel = new StackPanel { Margin = new Thickness(8) };
            panel.Children.Add(new TextBlock { Text = Properties.Resources.txtCommunicatorModuleTitle, FontWeight = FontWeights.Bold });
            panel.Children.Add(new TextBlock
            {
                Text = "This version of the event logic has no communicator module.",
                Margin = new Thickness(0, 8, 0, 0),
                TextWrapping = TextWrapping.Wrap
            });
            Content = panel;
        }
    }
}
