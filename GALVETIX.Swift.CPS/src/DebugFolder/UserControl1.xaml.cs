/*
 * Code-behind whose button opens a DebugControl through the ShowDialog extension from
 * CommonUI.ExtensionMethods.
 */
using GALVETIX.Swift.CPS.CommonUI.ExtensionMethods;
using System.Windows.Controls;

namespace GALVETIX.Swift.CPS.DebugFolder
{
    /// <summary>
    /// Interaction logic for UserControl1.xaml
    /// </summary>
    public partial class UserControl1 : UserControl
    {
        public UserControl1()
        {
            InitializeComponent();
        }

        private void button_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // The dialog receives this control and the product name from resources.
            new DebugControl().ShowDialog(this, Properties.Resources.txtSoftwareProductName);
        }
    }
}
