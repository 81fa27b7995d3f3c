/*
 * A user control with two buttons: continue sets Result to true and then calls CloseWindow, while
 * close calls CloseWindow and leaves Result at its default of false.
 */
using GALVETIX.Common.Interfaces;
using GALVETIX.Swift.WpfControls.ExtensionMethods;
using System.Windows.Controls;

namespace GALVETIX.Swift.CPS
{
  /// <summary>
  /// Логика взаимодействия для NotUniqCPSProcessNeedExit.xaml
  /// </summary>
  public partial class NotUniqCPSProcessNeedExit : UserControl, IWindowClosing
  {
    public NotUniqCPSProcessNeedExit()
    {
      InitializeComponent();
    }

    public bool Result { get; set; }
    private void btnContinue_Click(object sender, System.Windows.RoutedEventArgs e)
    {
      Result = true;
      this.CloseWindow();
    }

    private void btnClose_Click(object sender, System.Windows.RoutedEventArgs e)
    {
      this.CloseWindow();
    }

    /// <summary>
    /// Returns true unconditionally, so this control never refuses a close request.
    /// </summary>
    public bool AllowClose()
    {
      return true;
    }
  }
}
