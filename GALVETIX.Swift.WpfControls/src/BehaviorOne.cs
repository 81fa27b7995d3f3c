/*
 * Mirrors keyboard activity on a TextBoxInternal into attached properties of ExtentionProperty, so
 * that bindings or other code can read it. OnAttached and OnDetaching subscribe and unsubscribe
 * the tunneling key handlers. OnDown records the last key pressed and sets the Shift and Ctrl
 * flags; for Tab it stores a direction code and swallows the key. OnUp records the last key
 * released, clears the flags and resets the Tab code to 0.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interactivity;
   
namespace GALVETIX.Swift.WpfControls
{
    public class BehaviorOne : Behavior<TextBoxInternal>
    {
        protected override void OnAttached()
        {
            AssociatedObject.PreviewKeyDown += OnDown;
            AssociatedObject.PreviewKeyUp += OnUp;
         }

        protected override void OnDetaching()
        {
            AssociatedObject.PreviewKeyDown -= OnDown;
            AssociatedObject.PreviewKeyUp -= OnUp;
        }

        private void OnDown(object sender, KeyEventArgs e)
        {



            ExtentionProperty.SetLastKeyDown((DependencyObject)sender, e.Key);

            if (e.Key == Key.LeftShift || e.Key == Key.RightShift)
            {
                ExtentionProperty.SetIsShiftOn((DependencyObject)sender, true);
                return;
            }
            if (e.Key == Key.LeftCtrl || e.Key == Key.RightCtrl)
            {
                ExtentionProperty.SetIsCtrlOn((DependencyObject)sender, true);
                return;
            }
            if (e.Key == Key.Tab)
            {
                // Only LeftShift is tested, so Tab with only RightShift held records 2 rather than
                // 1.
                if (e.KeyboardDevice.IsKeyDown(Key.LeftShift))
                {
                    // Code 1 means Shift+Tab and 2 means plain Tab; a nonzero code also raises
                    // ExtentionProperty.tabOn, and Handled stops further handling of the key.
                    ExtentionProperty.SetIsTabOn((DependencyObject)sender, 1);
                    e.Handled = true;
                    return;
                }
                ExtentionProperty.SetIsTabOn((DependencyObject)sender, 2);
                e.Handled = true;
                return;
               
            }



        }

        private void OnUp(object sender, KeyEventArgs e)
        {

            ExtentionProperty.SetLastKeyUp((DependencyObject)sender, e.Key);

            if (e.Key == Key.LeftShift || e.Key == Key.RightShift)
            {
                ExtentionProperty.SetIsShiftOn((DependencyObject)sender, false);
                return;
            }
            if (e.Key == Key.LeftCtrl || e.Key == Key.RightCtrl)
            {
                ExtentionProperty.SetIsCtrlOn((DependencyObject)sender, false);
                return;
            }
            if (e.Key == Key.Tab)
            {

                ExtentionProperty.SetIsTabOn((DependencyObject)sender, 0);

                e.Handled = false;

                return;
            }
        }
    }
}
