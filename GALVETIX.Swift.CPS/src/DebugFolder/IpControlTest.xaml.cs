/*
 * Shows a window whose markup binds to a dependency property holding a changeable list of IP
 * addresses, seeded at construction with one address built from the number 12.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Net;
namespace GALVETIX.Swift.CPS.DebugFolder
{
    /// <summary>
    /// Interaction logic for IpControlTest.xaml
    /// </summary>
    public partial class IpControlTest : Window
    {
        /// <summary>
        /// The default is null, so Set has no collection until the constructor assigns one.
        /// </summary>
        public static readonly DependencyProperty SetProperty =
        DependencyProperty.Register(
                "Set",
                typeof(ObservableCollection<IPAddress>),
                typeof(IpControlTest),
                new UIPropertyMetadata(null));
        public ObservableCollection<IPAddress> Set
        {
            get { return (ObservableCollection<IPAddress>)GetValue(SetProperty); }
            set { SetValue(SetProperty, value); }
        }
        public IpControlTest()
        {
            this.InitializeComponent();
            Set = new ObservableCollection<IPAddress>();
            Set.Add(new IPAddress(12));
            // Makes this window the binding source, so markup bindings resolve Set on it.
            this.DataContext = this;
        }
    }
}
