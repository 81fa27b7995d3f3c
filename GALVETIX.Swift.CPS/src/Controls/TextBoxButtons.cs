/*
 * Joins a numeric text box with plus and minus buttons from the control template, and keeps the
 * Enable string and the box's text in step. OnApplyTemplate looks up the parts and wires the
 * handlers. Typing copies non-empty text into Enable, and outside changes to Enable are pushed
 * into the box through OnEnableChange. Each button parses the text as an integer and steps it by
 * one.
 */
using System.Windows;
using System.Windows.Controls;

namespace GALVETIX.Swift.CPS.Controls
{
    [TemplatePart(Name = "PART_TextBox", Type = typeof(TextBoxNumbers))]
    [TemplatePart(Name = "PART_ButtonPlus", Type = typeof(Button))]
    [TemplatePart(Name = "PART_ButtonMinus", Type = typeof(Button))]
    public class TextBoxButtons : Control
    {
        /// <summary>
        /// Starts as a detached instance so OnEnableChange has a target before a template is
        /// applied; OnApplyTemplate replaces it with PART_TextBox, which may be null.
        /// </summary>
        private TextBoxNumbers textBox = new TextBoxNumbers();
        private Button up = new Button();
        private Button down = new Button();
        /// <summary>
        /// Holds the box's value as a string, default "1".
        /// </summary>
        public string Enable
        {
            get { return (string)GetValue(EnableProperty); }
            set 
            {
                SetValue(EnableProperty, value);
                
            }
        }
        /// <summary>
        /// When false, the minus button stops at zero; when true it keeps going below zero.
        /// </summary>
        public bool Negative
        {
            get { return (bool)GetValue(NegativeProperty); }
            set { SetValue(NegativeProperty, value); }
        }
        public static readonly DependencyProperty EnableProperty =
            DependencyProperty.Register("Enable", typeof(string),
              typeof(TextBoxButtons), new FrameworkPropertyMetadata("1", OnEnableChange));
        public static readonly DependencyProperty NegativeProperty =
            DependencyProperty.Register("Negative", typeof(bool),
              typeof(TextBoxButtons), new FrameworkPropertyMetadata(false));

        private static void OnEnableChange(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            var value = args.NewValue as string;
            // Only a non-empty value that differs from the previous Enable is written into the
            // box.
            if (!string.IsNullOrEmpty(value) && value != args.OldValue as string)
            {
                (obj as TextBoxButtons).textBox.Text = value;
            }
        }
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            up = GetTemplateChild("PART_ButtonPlus") as Button;
            down = GetTemplateChild("PART_ButtonMinus") as Button;
            textBox = GetTemplateChild("PART_TextBox") as TextBoxNumbers;
            // TextChanged is subscribed only if Enable is non-empty when the template is applied;
            // otherwise typing never updates Enable.
            if(textBox != null && !string.IsNullOrEmpty(Enable))
            {
                textBox.TextChanged += new TextChangedEventHandler(textBox_TextChanged);
                textBox.Text = Enable;
            }
            if(up != null)
            {
                up.Click += new RoutedEventHandler(ClearFilterButton_Click);
            }
            if (down != null)
            {
                down.Click += new RoutedEventHandler(DownButton_Click);
            }
        }
        void textBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            var textBox = sender as TextBoxNumbers;
            if(textBox != null && !string.IsNullOrEmpty(textBox.Text))
            {
                // Empty text is not copied, so clearing the box leaves Enable at its last value.
                Enable = textBox.Text;
            }
        }
        void ClearFilterButton_Click(object sender, RoutedEventArgs e)
        {
            if(textBox != null && !string.IsNullOrEmpty(textBox.Text))
            {
                int enterValue = 0;
                // Text that is not numeric or is out of int range leaves the box unchanged; "5"
                // becomes "6".
                if(int.TryParse(textBox.Text, out enterValue))
                {
                    textBox.Text = (int.Parse(textBox.Text) + 1).ToString();
                }
            }
            e.Handled = true;
        }
        void DownButton_Click(object sender, RoutedEventArgs e)
        {
            if (textBox != null && !string.IsNullOrEmpty(textBox.Text))
            {
                int enterValue = 0;
                if(int.TryParse(textBox.Text, out enterValue))
                {
                    // With Negative false, "0" stays "0" and "3" becomes "2"; with Negative true,
                    // "0" becomes "-1".
                    if (enterValue > 0 && !Negative)
                        textBox.Text = (enterValue - 1).ToString();
                    else if (Negative)
                        textBox.Text = (enterValue - 1).ToString();
                }
               
            }
            e.Handled = true;
        }
        
    }
}
