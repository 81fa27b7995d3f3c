/*
 * Code-behind for a XAML user control; its constructor only loads the markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace GALVETIX.Map.Wpf.UI.Controls
{
    public partial class BaiduCopyright : UserControl
    {
        public BaiduCopyright()
        {
            this.InitializeComponent();
        }
    }
}
