using System.Windows.Controls;

namespace GALVETIX.Swift.CPS.Views.ElBaseModeViews
{
    /// <summary>
    /// Interaction logic for IBeacon.xaml
    /// </summary>
    public partial class IBeacon : UserControl
    {
        /// <summary>
        /// Holds only an empty Rs232 panel and loads its markup.
        /// </summary>
        public IBeacon()
        {
            InitializeComponent();
        }
    }
}
