/*
 * Limits a TextBox to digit input through the NewTextIsOk flag, which the preview handlers set and
 * OnTextInput reads. OnPreviewKeyDown swallows Insert, Delete, Space, the arrow keys and any key
 * pressed while left Ctrl or either Shift is held. Text whose last character is not a number is
 * rejected.
 */
using System.Linq;
using System.Windows.Input;
using System.Windows.Controls;

namespace GALVETIX.Swift.CPS.Controls
{
    public class TextBoxNumbers : TextBox
    {
        private bool NewTextIsOk = false;
        protected override void OnPreviewTextInput(TextCompositionEventArgs e)
        {
            // Only the last character is checked, so multi-character input passes or fails on its
            // final character.
            NewTextIsOk = char.IsNumber(e.Text.ToCharArray().Last()) ? true : false;
            if (!NewTextIsOk)
                e.Handled = true;
            base.OnPreviewTextInput(e);
        }
        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            char pressedKey = (char)(int)e.Key;
            
            if( e.Key == Key.Insert || e.Key == Key.Delete || e.Key == Key.Space ||
                e.Key == Key.Left || e.Key == Key.Right || Keyboard.IsKeyDown(Key.LeftCtrl) ||
                Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift) )
            {
                // Blocked keys leave NewTextIsOk as the previous input set it.
                e.Handled = true;
            }
            else if (!char.IsNumber(pressedKey))
            {
                NewTextIsOk = true;
            }
            else
            {
                NewTextIsOk = false;
            }
            base.OnPreviewKeyDown(e);
        }
        protected override void OnTextInput(TextCompositionEventArgs e)
        {
            string text = Text;
            if (NewTextIsOk)
                Text = text;
            else
                e.Handled = true;
            base.OnTextInput(e);
        }
    }
}
