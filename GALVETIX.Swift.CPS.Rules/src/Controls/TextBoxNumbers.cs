/*
 * A TextBox that filters keyboard input: typed text is rejected unless its last character is a
 * digit, and several editing and modifier keys are swallowed before they reach the box. The
 * NewTextIsOk flag carries the preview handlers' decision to OnTextInput, which blocks the input
 * when the flag is false.
 */
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;


namespace GALVETIX.Swift.CPS.Rules.Controls
{
    /// <summary>
    /// This class defines the Text Box.
    /// </summary>
    public class TextBoxNumbers : TextBox
    {

        #region Fields

        private bool NewTextIsOk;

        #endregion

        #region Methods

        protected override void OnPreviewTextInput(TextCompositionEventArgs e)
        {
            // Only the last character of the composition is checked, so "a5" passes and "5a" is
            // blocked.
            NewTextIsOk = char.IsNumber(e.Text.ToCharArray().Last()) ? true : false;
            if (!NewTextIsOk)
                e.Handled = true;
            base.OnPreviewTextInput(e);
        }

        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            char charKeyCode = (char)((int)e.Key);

            // Delete, Insert, Space and the left and right arrows are swallowed, as is any key
            // pressed while Left Ctrl or either Shift is held.
            if (e.Key == Key.Insert
                || e.Key == Key.Delete
                || e.Key == Key.Space
                || e.Key == Key.Left
                || e.Key == Key.Right
                || Keyboard.IsKeyDown(Key.LeftCtrl)
                || Keyboard.IsKeyDown(Key.LeftShift)
                || Keyboard.IsKeyDown(Key.RightShift))
            {
                e.Handled = true;
            }
            else if (!char.IsNumber(charKeyCode))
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
            string strText = Text;

            if (NewTextIsOk)
            {
                Text = strText;
            }
            else
            {
                e.Handled = true;
            }

            base.OnTextInput(e);
        }
        #endregion
    }
}
