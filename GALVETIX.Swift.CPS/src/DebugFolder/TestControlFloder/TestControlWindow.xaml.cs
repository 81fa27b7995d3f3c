/*
 * Serves as a launcher for manual control tests: each button's click handler builds a new instance
 * of one test window or control and shows it without waiting for it to close. Nothing is kept
 * between clicks, so pressing a button again opens another independent instance. Three handlers
 * use a Show overload that takes this window and a text instead of plain Window.Show.
 */
using GALVETIX.Swift.WpfControls.ExtensionMethods;
using System.Windows;

namespace GALVETIX.Swift.CPS.DebugFolder.TestControlFloder
{
    /// <summary>
    /// Interaction logic for TestControlWindow.xaml
    /// </summary>
    public partial class TestControlWindow : Window
    {
        public TestControlWindow()
        {
            InitializeComponent();

            // Points bindings in the XAML at this window itself, so they resolve against its own
            // members.
            DataContext = this;
        }

        private void btn0_Click(object sender, RoutedEventArgs e)
        {
            // Show is modeless, so this launcher stays usable while the test window is open.
            SliderTest win = new SliderTest();
            win.Show();
        }

        private void btn1_Click(object sender, RoutedEventArgs e)
        {
            MacTester win = new MacTester();
            win.Show();
        }

        private void btn2_Click(object sender, RoutedEventArgs e)
        {
            var win = new DatetimeControlCheck();
            win.Show();
        }

        private void btn3_Click(object sender, RoutedEventArgs e)
        {
            var win = new IntersecWin();
            win.Show();
        }

        private void btn4_Click(object sender, RoutedEventArgs e)
        {
            var win = new RangeWin();
            win.Show();
        }

        private void btn5_Click(object sender, RoutedEventArgs e)
        {
            var win = new FontTestFolder.WinTest();
            win.Show();
        }

        private void btn6_Click(object sender, RoutedEventArgs e)
        {
            var cControl = new UIModels.ConnectionManager.CControl();

            // Passes this window as the first argument and the text as the second, unlike the
            // Window-based tests above, which call Show with no arguments.
            cControl.Show(this, "Test");
        }

        private void btn7_Click(object sender, RoutedEventArgs e)
        {
            var win = new UIModels.ConnectionManager.NumControlWin();
            win.Show();
        }

        private void btn8_Click(object sender, RoutedEventArgs e)
        {
            new UserControl2().Show(this, "Hi!");
        }

        private void btn9_Click(object sender, RoutedEventArgs e)
        {
            var win = new SuperRegionCheck();
            win.Show();
        }

        private void btn10_Click(object sender, RoutedEventArgs e)
        {
            var win = new IpControlTest();
            win.Show();
        }

        private void btn11_Click(object sender, RoutedEventArgs e)
        {
            var win = new ToolTipErrorWnd();
            win.Show();
        }

        private void btn12_Click(object sender, RoutedEventArgs e)
        {
            // Same two-argument Show call as btn6 and btn8, here passing this window and the text
            // "hi".
            new TextBoxMakingTransparent().Show(this, "hi");
        }

        private void btn13_Click(object sender, RoutedEventArgs e)
        {
            NewRangeValueTest tw = new NewRangeValueTest();
            tw.Show();
        }

        private void btn14_Click(object sender, RoutedEventArgs e)
        {
            var tw = new DifferentDataTypesIntControlTest();
            tw.Show();
        }
    }
}
