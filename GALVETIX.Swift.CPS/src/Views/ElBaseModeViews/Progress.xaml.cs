/*
 * A text progress log. Each new string assigned to Value is appended as a new line of TestBusy's
 * text, and the value "Clear" resets the text to "Wait...".
 */
using System.Windows;
using System.Windows.Controls;

namespace GALVETIX.Swift.CPS.Views.ElBaseModeViews
{
    /// <summary>
    /// Interaction logic for Progress.xaml
    /// </summary>
    public partial class Progress : UserControl
    {
        public string Value
        {
            get { return (string)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        public Progress()
        {
            InitializeComponent();
        }

        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
            "Value", typeof(string), typeof(Progress), new FrameworkPropertyMetadata(string.Empty, OnValueChanged));

        private static void OnValueChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            string oldValue = e.OldValue as string;
            string newValue = e.NewValue as string;
            // Text changes only when the value changes, so repeating a message needs a different
            // value in between. For example, setting "A" then "B" appends two lines, but setting
            // "A" twice in a row appends one.
            if (oldValue != newValue)
            {
                var myControll = obj as Progress;
                if (newValue == "Clear")
                {
                    myControll.TestBusy.Text = "Wait...";
                    return;
                }

                myControll.TestBusy.Text += System.Environment.NewLine + newValue;
            }
        }
    }
}
