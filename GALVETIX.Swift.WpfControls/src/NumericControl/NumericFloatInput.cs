using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GALVETIX.Swift.WpfControls.NumericControl
{
    /// <summary>
    /// Joins the text box of a NumericFloatControl to the control's commands: a text change runs
    /// FloatControlTbChanged, a caret or selection change is copied into the box's SelStF and
    /// SelLngF (bound to the control's caret and selection) and runs FloatControlSelChanged, and
    /// Up or Down is recorded as the box's last key and runs FloatControlPD, which steps the value.
    /// </summary>
    public static class NumericFloatInput
    {
        public static readonly DependencyProperty ControlProperty =
            DependencyProperty.RegisterAttached("Control", typeof(NumericFloatControl), typeof(NumericFloatInput), new PropertyMetadata(null, onControlChanged));

        public static NumericFloatControl GetControl(DependencyObject element)
        {
            return (NumericFloatControl)element.GetValue(ControlProperty);
        }

        public static void SetControl(DependencyObject element, NumericFloatControl value)
        {
            element.SetValue(ControlProperty, value);
        }

        private static void onControlChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            TextBox textBox = d as TextBox;
            if (textBox == null)
            {
                return;
            }
            textBox.TextChanged -= textBox_TextChanged;
            textBox.SelectionChanged -= textBox_SelectionChanged;
            textBox.PreviewKeyDown -= textBox_PreviewKeyDown;
            if (e.NewValue != null)
            {
                textBox.TextChanged += textBox_TextChanged;
                textBox.SelectionChanged += textBox_SelectionChanged;
                textBox.PreviewKeyDown += textBox_PreviewKeyDown;
            }
        }

        private static void textBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            run(GetControl((DependencyObject)sender)?.FloatControlTbChanged, sender);
        }

        private static void textBox_SelectionChanged(object sender, RoutedEventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            AttachedFloatProperty.SetSelStF(textBox, textBox.SelectionStart);
            AttachedFloatProperty.SetSelLngF(textBox, textBox.SelectionLength);
            run(GetControl(textBox)?.FloatControlSelChanged, sender);
        }

        private static void textBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key != Key.Up && e.Key != Key.Down)
            {
                return;
            }
            TextBox textBox = (TextBox)sender;
            AttachedFloatProperty.SetLastKeyDownF(textBox, e.Key);
            run(GetControl(textBox)?.FloatControlPD, sender);
            AttachedFloatProperty.SetLastKeyDownF(textBox, Key.None);
            e.Handled = true;
        }

        private static void run(ICommand command, object parameter)
        {
            if (command != null && command.CanExecute(parameter))
            {
                command.Execute(parameter);
            }
        }
    }
}
