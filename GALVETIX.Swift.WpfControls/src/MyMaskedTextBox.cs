/*
 * Restricts a TextBox to a number of up to three digits, checked as it is typed. With Tag "1" the
 * number must be 1 to 223, with Tag "4" it must be 1 to 254, and otherwise 0 to 255. The result
 * array mirrors the characters by position. OnPreviewTextInput builds the candidate value in it,
 * checks it, and on failure rolls back and shows a message; it records the verdict in NewTextIsOk,
 * which OnTextInput then uses to block or pass the input. Delete and Backspace clear slots, Insert
 * and by default Space are swallowed, and an empty box keeps keyboard focus.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GALVETIX.Swift.WpfControls
{
    public class MyMaskedTextBox : TextBox
    {
        private bool _newTextIsOk;
        private bool _stayInFocusUntilValid = true;
        private bool _ignoreSpace = true;
        /// <summary>
        /// Holds one string per position, null when empty; OnTextChanged resyncs it from Text
        /// whenever Text has at most three characters, so "12" gives "1", "2", null.
        /// </summary>
        private string[] result = new string[3];

        public bool StayInFocusUntilValid
        {
            get { return _stayInFocusUntilValid; }
            set { _stayInFocusUntilValid = value; }
        }

        public bool NewTextIsOk
        {
            get { return _newTextIsOk; }
            set { _newTextIsOk = value; }
        }

        public bool IgnoreSpace
        {
            get { return _ignoreSpace; }
            set { _ignoreSpace = value; }
        }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            if (Text != null)
            {
                char[] chars = Text.ToCharArray();
                if (chars.Length <= 3)
                {
                    result[0] = null;
                    result[1] = null;
                    result[2] = null;
                    for (int i = 0; i < chars.Length; i++)
                    {
                        result[i] = chars[i].ToString();
                    }
                }
            }
            base.OnTextChanged(e);
        }

        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            // Insert would toggle overwrite mode, so it is swallowed.
            if (e.Key == Key.Insert || (e.Key == Key.Space && _ignoreSpace))
            {
                e.Handled = true;
            }
            else if (e.Key == Key.Delete)
            {
                if (SelectionLength == 3)
                {
                    result[0] = null;
                    result[1] = null;
                    result[2] = null;
                }
                else
                {
                    // Only the slot at the caret is cleared, so caret 1 clears result[1]; the text
                    // change that follows lets OnTextChanged rebuild the array.
                    int start = SelectionStart;
                    if (start >= 0 && start < result.Length)
                    {
                        result[start] = null;
                    }
                }
            }
            else if (e.Key == Key.Back)
            {
                if (SelectionLength == 3)
                {
                    result[0] = null;
                    result[1] = null;
                    result[2] = null;
                }
                else
                {
                    int start = SelectionStart;
                    // Backspace clears the slot before the caret, so at caret 0 nothing changes.
                    if (start - 1 >= 0 && start - 1 < result.Length)
                    {
                        result[start - 1] = null;
                    }
                }
            }
            base.OnPreviewKeyDown(e);
        }

        protected override void OnPreviewTextInput(TextCompositionEventArgs e)
        {
            string[] previous = new string[3];
            previous[0] = result[0];
            previous[1] = result[1];
            previous[2] = result[2];

            // Only input whose last character is a digit, with the caret in the first three
            // positions, is considered; anything else is rejected.
            if (e.Text.Length > 0 && char.IsNumber(e.Text.ToCharArray().Last()) && SelectionStart < 3)
            {
                // A selection covering all entered digits is replaced by the new digit, so "123"
                // fully selected plus "5" gives "5". This branch also takes the first digit in an
                // empty box, where both counts are 0. Typing 0 here is refused for Tag "1" and Tag
                // "4".
                if (SelectionLength == 3 || SelectionLength == result.Count(x => x != null))
                {
                    if (this.Tag != null && e.Text == "0")
                    {
                        if (this.Tag.ToString() == "1")
                        {
                            MessageBox.Show("Incorrect! Enter value betwen 1 or 223");
                        }
                        else if (this.Tag.ToString() == "4")
                        {
                            MessageBox.Show("Incorrect! Enter value betwen 1 or 254");
                        }
                        _newTextIsOk = false;
                    }
                    else
                    {
                        result[0] = e.Text;
                        result[1] = null;
                        result[2] = null;
                        _newTextIsOk = true;
                    }
                }
                else if (SelectionStart == 0 && e.Text == "0" && result.Any(x => x != null))
                {
                    _newTextIsOk = false;
                }
                else
                {
                    // Typing at the start while the third slot is empty shifts the digits right,
                    // so "1","2",null plus "1" gives "1","1","2", which is 112.
                    if (SelectionStart == 0 && string.IsNullOrEmpty(result.Last()))
                    {
                        string first = result[0];
                        string second = result[1];
                        result[1] = first;
                        result[2] = second;
                    }
                    else if (SelectionLength == 0 && SelectionStart == 1)
                    {
                        result[2] = result[1];
                    }
                    result[SelectionStart] = e.Text;

                    // Null slots concatenate as empty text.
                    string newText = "";
                    for (int i = 0; i < 3; i++)
                    {
                        newText += result[i];
                    }

                    int number = 0;
                    if (int.TryParse(newText, out number))
                    {
                        // Out-of-range values restore the snapshot and show a message, as for 224
                        // with Tag "1" or 256 with no Tag.
                        if (this.Tag != null && this.Tag.ToString() == "1" && (number > 223 || number == 0))
                        {
                            _newTextIsOk = false;
                            result[0] = previous[0];
                            result[1] = previous[1];
                            result[2] = previous[2];
                            MessageBox.Show("Incorrect! Enter value betwen 1 or 223");
                        }
                        else if (this.Tag != null && this.Tag.ToString() == "4" && (number > 254 || number == 0))
                        {
                            _newTextIsOk = false;
                            result[0] = previous[0];
                            result[1] = previous[1];
                            result[2] = previous[2];
                            MessageBox.Show("Incorrect! Enter value betwen 1 or 254");
                        }
                        else if (number > 255)
                        {
                            _newTextIsOk = false;
                            result[0] = previous[0];
                            result[1] = previous[1];
                            result[2] = previous[2];
                            MessageBox.Show("Incorrect! Enter value betwen 0 or 255");
                        }
                        else
                        {
                            _newTextIsOk = true;
                        }
                    }
                    else
                    {
                        _newTextIsOk = false;
                    }
                }
            }
            else
            {
                _newTextIsOk = false;
            }
            base.OnPreviewTextInput(e);
        }

        /// <summary>
        /// Runs after OnPreviewTextInput for the same input and relies on the flag it set; rejected
        /// input is marked handled.
        /// </summary>
        protected override void OnTextInput(TextCompositionEventArgs e)
        {
            string text = Text;
            if (NewTextIsOk)
            {
                Text = text;
            }
            else
            {
                e.Handled = true;
            }
            base.OnTextInput(e);
        }

        protected override void OnPreviewLostKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            // Cancelling the focus change while the box is empty keeps the user in it until
            // something is entered.
            if (string.IsNullOrEmpty(Text))
            {
                e.Handled = true;
            }
            base.OnPreviewLostKeyboardFocus(e);
        }
    }
}
