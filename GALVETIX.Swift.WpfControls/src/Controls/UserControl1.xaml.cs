/*
 * Plain user control whose constructor only loads its XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace GALVETIX.Swift.WpfControls.Controls
{
    /// <summary>
    /// Interaction logic for GradientExample.xaml
    /// </summary>
    public partial class UserControl1 : UserControl
    {
        public UserControl1()
        {
            InitializeComponent();
        }
    }
}
