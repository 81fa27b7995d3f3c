using System.Windows;
using System.Windows.Controls;
using GALVETIX.Swift.CPS.CommonUI.ExtensionMethods;

namespace GALVETIX.Swift.CPS.Views.OperationViews
{
    /// <summary>
    /// Asks whether the running operation is to be cancelled; DialogResult is true when the user
    /// confirms.
    /// </summary>
    public class ConfirmCancelDlg : UserControl
    {
        public ConfirmCancelDlg()
        {
            var yes = new Button { Content = Properties.Resources.txtYes, MinWidth = 80, Margin = new Thickness(0, 0, 8, 0), IsDefault = true };
            var no = new Button { Content = Properties.Resources.txtNo, MinWidth = 80, IsCancel = true };
            yes.Click += (s, e) => close(true);
            no.Click += (s, e) => close(false);

            var buttons = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right };
            buttons.Children.Add(yes);
            buttons.Children.Add(no);

            var panel = new StackPanel { Margin = new Thickness(12) };
            panel.Children.Add(new TextBlock { Text = Properties.Resources.txtDoYouWantCancelOperationQuery, Margin = new Thickness(0, 0, 0, 12), TextWrapping = TextWrapping.Wrap, MaxWidth = 360 });
            panel.Children.Add(buttons);
            Content = panel;
        }

        public bool DialogResult { get; private set; }

        public bool? ShowDialog(DependencyObject parentControl, string title, bool isCloseButtonHidden = false, double? left = null, double? top = null)
        {
            return SwiftDeviceOperationControl.ShowInDialog(this, parentControl, title, isCloseButtonHidden, left, top);
        }

        private void close(bool result)
        {
            DialogResult = result;
            this.CloseWindow();
        }
    }
}
