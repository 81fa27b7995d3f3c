/*
 * Code-behind for a WPF user control that only loads its XAML-declared layout.
 */
using GALVETIX.Swift.CPS.ViewModels;
using System.Windows.Controls;

namespace GALVETIX.Swift.CPS.Views
{
    /// <summary>
    /// Логика взаимодействия для ReadDevice.xaml
    /// </summary>
    public partial class ReadDevice : UserControl
    {
        public ReadDevice()
        {
            // Builds the XAML-declared elements; named controls are null before this runs.
            InitializeComponent();
        }

    }
}
