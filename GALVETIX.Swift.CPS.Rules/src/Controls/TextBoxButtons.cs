/*
 * A numeric spin box: its template supplies a TextBoxNumbers part and plus and minus buttons,
 * which OnApplyTemplate looks up and wires. The Enable string and the text box text mirror each
 * other. Changing Enable writes the text, and each non-empty text change writes Enable back and
 * raises the bubbling OpenNoteBook routed event. The buttons step the parsed integer up to Max,
 * and down to zero unless Negative is set. The buttons and text box react only after
 * OnApplyTemplate, since the handlers are attached there.
 */
using System.Windows;
using System.Windows.Controls;

namespace GALVETIX.Swift.CPS.Rules.Controls
{
    /// <summary>
    /// This class defines the Text Box.
    /// </summary>
    [TemplatePart(Name = "PART_TextBox", Type = typeof(TextBoxNumbers))]
    [TemplatePart(Name = "PART_ButtonPlus", Type = typeof(Button))]
    [TemplatePart(Name = "PART_ButtonMinus", Type = typeof(Button))]
    public class TextBoxButtons : Control
    {
        #region Fields

        public event RoutedEventHandler OpenNoteBook
        {
            add { AddHandler(OpenNoteBookEvent, value); }

            remove { RemoveHandler(OpenNoteBookEvent, value); }
        }

        /// <summary>
        /// Bubbles, so a parent element can handle OpenNoteBook for any TextBoxButtons inside it.
        /// </summary>
        public static readonly RoutedEvent OpenNoteBookEvent = EventManager.RegisterRoutedEvent("OpenNoteBook",
            RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(TextBoxButtons));

        /// <summary>
        /// Defaults to "1", so a fresh control shows 1 once its template is applied.
        /// </summary>
        public static readonly DependencyProperty EnableProperty =
            DependencyProperty.Register("Enable", typeof(string),
            typeof(TextBoxButtons), new FrameworkPropertyMetadata("1", OnEnableChange));

        public static readonly DependencyProperty NegativeProperty =
            DependencyProperty.Register("Negative", typeof(bool),
            typeof(TextBoxButtons), new FrameworkPropertyMetadata(false));

        /// <summary>
        /// The plus button stops at this bound; the default int.MaxValue also keeps the +1 from
        /// overflowing, since only values below it are incremented.
        /// </summary>
        public static readonly DependencyProperty MaxProperty =
            DependencyProperty.Register("Max", typeof(int),
            typeof(TextBoxButtons), new FrameworkPropertyMetadata(int.MaxValue));

        #endregion

        /// <summary>
        /// These instances stand until OnApplyTemplate replaces them with the template parts, so
        /// OnEnableChange has a target before the template loads.
        /// </summary>
        private TextBoxNumbers textBox = new TextBoxNumbers();
        private Button up = new Button();
        private Button down = new Button();

        #region ctor

        public TextBoxButtons()
        {
        }

        #endregion

        #region Properties

        public string Enable
        {
            get { return (string)GetValue(EnableProperty); }
            set { SetValue(EnableProperty, value); }
        }



        public bool Negative
        {
            get { return (bool)GetValue(NegativeProperty); }
            set { SetValue(NegativeProperty, value); }
        }

        public int Max
        {
            get { return (int)GetValue(MaxProperty); }
            set { SetValue(MaxProperty, value); }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Handles PropertyChange for Enable Property.
        /// </summary>
        private static void OnEnableChange(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            // A new non-empty Enable goes into the text box; an empty one leaves the old text
            // showing, so Enable and the text can differ.
            string strValue = args.NewValue as string;

            if (!string.IsNullOrEmpty(strValue) &&
                 strValue != (args.OldValue as string))
            {
                (obj as TextBoxButtons).textBox.Text = strValue;
            }
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            up = GetTemplateChild("PART_ButtonPlus") as Button;
            down = GetTemplateChild("PART_ButtonMinus") as Button;
            textBox = GetTemplateChild("PART_TextBox") as TextBoxNumbers;


            // If Enable is empty at this point, TextChanged is never subscribed, so later typing
            // neither updates Enable nor raises OpenNoteBook.
            if (textBox != null &&
                !string.IsNullOrEmpty(Enable))
            {
                // Subscribing before the assignment below means the initial text also goes through
                // textBox_TextChanged if it differs from the part's current text.
                textBox.TextChanged += new TextChangedEventHandler(textBox_TextChanged);
                textBox.Text = Enable;
            }

            if (up != null)
                up.Click += ClearFilterButton_Click;

            if (down != null)
                down.Click += DownButton_Click;
        }

        void textBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            var textbox = sender as TextBoxNumbers;
            // Clearing the box leaves Enable at the last non-empty text and raises no event.
            if (textbox != null && !string.IsNullOrEmpty(textbox.Text))
            {
                Enable = textbox.Text;
                RaiseEvent(new RoutedEventArgs(OpenNoteBookEvent));
            }
        }

        void ClearFilterButton_Click(object sender, RoutedEventArgs e)
        {
            if (textBox != null
                && !string.IsNullOrEmpty(textBox.Text))
            {
                int result = 0;
                // Example: with Max 10, the text "9" becomes "10"; "10" stays as it is, as does
                // any text that is not a whole number.
                if (int.TryParse(textBox.Text, out result) && result < Max)
                {
                    textBox.Text = (int.Parse(textBox.Text) + 1).ToString();
                }
            }

            // The Click is marked handled in every case, so it does not bubble past this control.
            e.Handled = true;
        }

        private void DownButton_Click(object sender, RoutedEventArgs e)
        {
            if (textBox != null
                && !string.IsNullOrEmpty(textBox.Text))
            {
                int result = 0;
                if (int.TryParse(textBox.Text, out result))
                {
                    // Without Negative the value stops at 0: "1" becomes "0" and "0" stays. With
                    // Negative, "0" becomes "-1".
                    if (result > 0 && !Negative)
                    {
                        textBox.Text = (result - 1).ToString();
                    }
                    else if (Negative)
                    {
                        textBox.Text = (result - 1).ToString();
                    }
                }
            }

            e.Handled = true;
        }
        private void RaiseRoutedEvent(RoutedEvent routedEvent)
        {
            var routedEventArgs = new RoutedEventArgs(routedEvent, this);
            this.RaiseEvent(routedEventArgs);
        }
        #endregion
    }
}
