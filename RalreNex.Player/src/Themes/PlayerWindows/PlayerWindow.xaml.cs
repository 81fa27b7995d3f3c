using System.Windows;
using System.Windows.Input;

namespace RalreNex.Player.Themes
{
    /// <summary>
    /// The look of PlayerWindow: its own title bar, which moves the window, minimizes and closes
    /// it.
    /// </summary>
    public partial class PlayerWindowTheme : ResourceDictionary
    {
        public PlayerWindowTheme()
        {
            InitializeComponent();
        }

        private void TitleBar_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Window.GetWindow((DependencyObject)sender).DragMove();
        }

        private void MinimizeButton_Click(object sender, RoutedEventArgs e)
        {
            Window.GetWindow((DependencyObject)sender).WindowState = WindowState.Minimized;
        }

        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            Window.GetWindow((DependencyObject)sender).Close();
        }
    }
}
