/*
 * Records the attached TextBox's keyboard activity in ExtentionPropertyt properties: the last key
 * pressed and released, whether Shift and Ctrl are held, and a Tab state code. The two preview
 * handlers form a pair, with key down setting the flags and key up clearing them.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using System.Windows.Interactivity;//need to add System.Windows.Interactivity.dll as a reference
namespace GALVETIX.Swift.WpfControls
{
  public class BehaviorOne1 : Behavior<TextBox>
  {
    protected override void OnAttached()
    {
      AssociatedObject.PreviewKeyDown += OnDown;
      AssociatedObject.PreviewKeyUp += OnUp;
    }

    /// <summary>
    /// Removes the same two handlers added in OnAttached, so the TextBox no longer updates these
    /// properties after detaching.
    /// </summary>
    protected override void OnDetaching()
    {
      AssociatedObject.PreviewKeyDown  -= OnDown;
      AssociatedObject.PreviewKeyUp -= OnUp;
    }

    private void OnDown(object sender, KeyEventArgs e)
    {
      ExtentionPropertyt.SetLastKeyDownt((DependencyObject)sender, e.Key);
      if (e.Key == Key.LeftShift || e.Key == Key.RightShift) ExtentionPropertyt.SetIsShiftOnt((DependencyObject)sender, true);
      if (e.Key == Key.LeftCtrl || e.Key == Key.RightCtrl) ExtentionPropertyt.SetIsCtrlOnt((DependencyObject)sender, true);
      // Tab code is 1 for Tab with LeftShift down and 2 for Tab alone; marking the event handled
      // stops Tab moving focus.
      if (e.Key == Key.Tab)
      {
        if (e.KeyboardDevice.IsKeyDown(Key.LeftShift))
        {
          ExtentionPropertyt.SetIsTabOnt((DependencyObject)sender, 1);
          e.Handled = true;
        }
        else
        {
          ExtentionPropertyt.SetIsTabOnt((DependencyObject)sender, 2);
          e.Handled = true;
        }
      }
    }

    private void OnUp(object sender, KeyEventArgs e)
    {
      ExtentionPropertyt.SetLastKeyUpt((DependencyObject)sender, e.Key);
      if (e.Key == Key.LeftShift || e.Key == Key.RightShift) ExtentionPropertyt.SetIsShiftOnt((DependencyObject)sender, false);
      if (e.Key == Key.LeftCtrl || e.Key == Key.RightCtrl) ExtentionPropertyt.SetIsCtrlOnt((DependencyObject)sender, false);
      // Releasing Tab resets the code to 0.
      if (e.Key == Key.Tab)
      {
        ExtentionPropertyt.SetIsTabOnt((DependencyObject)sender, 0);
        e.Handled = false;
      }
    }

  }
}
