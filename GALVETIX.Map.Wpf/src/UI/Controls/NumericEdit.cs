/*
 * Right-aligned text box holding an integer between MinValue and MaxValue. Typed input is checked
 * before it reaches the text, and the mouse wheel steps the value by one.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
namespace GALVETIX.Map.Wpf.UI.Controls
{
    public class NumericEdit : TextBox
    {
        public NumericEdit()
        {
            MinValue = Int32.MinValue;
            MaxValue = Int32.MaxValue;
            TextAlignment = System.Windows.TextAlignment.Right;
        }
        /// <summary>
        /// Получение/установка минимального значения
        /// </summary>
        public int MinValue { get; set; }
        /// <summary>
        /// Получение/установка максимального значения
        /// </summary>
        public int MaxValue { get; set; }
        /// <summary>
        /// Получение/установка значения
        /// </summary>
        public int NumericValue
        {
            get
            {
                int val = 0;
                // Empty or non-integer text reads as 0, because TryParse leaves val at 0 when it
                // fails.
                Int32.TryParse(Text, out val);
                return val;
            }
            set
            {
                Text = value.ToString();
            }
        }
        protected override void OnPreviewTextInput(TextCompositionEventArgs e)
        {
            base.OnPreviewTextInput(e);
            // Only the last character of the input is tested, so a minus sign or any other
            // non-digit is blocked, and a negative value can reach the box only through
            // NumericValue or the wheel.
            if (!char.IsDigit(e.Text, e.Text.Length - 1))
            {
                e.Handled = true;
                return;
            }
            // The input replaces any selection and is inserted at the caret position.
            var text = Text.Remove(SelectionStart, SelectionLength).Insert(SelectionStart, e.Text);
            var val = 0;
            // Parsing fails when the result is outside the Int32 range, so input with too many
            // digits is refused.
            if (!Int32.TryParse(text, out val))
            {
                e.Handled = true;
                return;
            }
            // Example: with MaxValue 3650 and text 365, typing 1 at the end gives 3651, and that
            // input is refused.
            if (val < MinValue || val > MaxValue)
                e.Handled = true;
        }
        protected override void OnMouseWheel(MouseWheelEventArgs e)
        {
            base.OnMouseWheel(e);
            var text = Text.Trim();
            var val = 0;
            // Text that does not parse counts as 0, so one wheel step up on an empty box gives 1.
            Int32.TryParse(text, out val);
            if (e.Delta > 0)
                val++;
            else if (e.Delta < 0)
                val--;
            // A step that would leave the range is dropped and the text stays as it was.
            if (val >= MinValue && val <= MaxValue)
                Text = val.ToString();
        }
    }
}
