/*
 * Test control for transparent text boxes: the constructor strips textBox's styling and gives it
 * an invisible background, and two buttons switch IsTransparent on ttt and fff together, one
 * turning it off and the other on.
 */
using GALVETIX.Swift.WpfControls;
using GALVETIX.Swift.WpfControls.NumericControl;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace GALVETIX.Swift.CPS.DebugFolder.TestControlFloder
{
    /// <summary>
    /// Interaction logic for TextBoxMakingTransparent.xaml
    /// </summary>
    public partial class TextBoxMakingTransparent : UserControl
    {
        public TextBoxMakingTransparent()
        {
            InitializeComponent();


            // An empty Style with no setters replaces any implicit TextBox style from resources.
            var ss = new Style(typeof(TextBox));

            textBox.Style = ss;

            // Alpha 0 makes the white brush fully see-through.
            textBox.Background = new SolidColorBrush(Color.FromArgb(0, 255, 255, 255));
            
        }

        private void button_Click(object sender, RoutedEventArgs e)
        {
            ttt.IsTransparent = false;
            fff.IsTransparent = false;
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            ttt.IsTransparent = true;
            fff.IsTransparent = true;
        }
    }
}
