/*
 * Shows logic details through a LogicInfoViewModel built from the configurator info. Its hyperlink
 * clears the shown logic: the view model's type, version and clear flag are reset.
 */
using System.Windows;
using System.Windows.Controls;
using GALVETIX.Swift.CPS.ViewModels;
using GALVETIX.Swift.CPS.Views;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL;

namespace GALVETIX.Swift.CPS.Views.ElBaseModeViews
{
    /// <summary>
    /// Логика взаимодействия с LogicInformationView.xaml
    /// </summary>
    public partial class LogicInformation : UserControl
    {
        public LogicInformation(SwiftElConfiguration configuration, SwiftConfiguratorInfo configuratorInfo)
        {
            // The view model is assigned before InitializeComponent, so bindings resolve against
            // it as soon as they are created.
            DataContext = new LogicInfoViewModel(configuratorInfo);


            InitializeComponent();
        }

        private void Hyperlink_Click(object sender, RoutedEventArgs e)
        {
            var tmp = DataContext as LogicInfoViewModel;

            if (tmp != null)
            {

                // If the logic type equals this application's assembly name, FileName becomes
                // null, otherwise a single space; the comparison must run before LogicType is
                // cleared on the next line.
                tmp.FileName = tmp.LogicType == typeof (App).Assembly.GetName().Name ? null : " ";
                tmp.LogicType = "";
                tmp.Version = "";
                tmp.IsEnabledClear = false;
            }
        }
    }
}
