using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using GALVETIX.Common.Enums.UnitsMeasurement;

namespace GALVETIX.Swift.WpfControls.NumericControl
{
    /// <summary>
    /// A whole-number field, the integer sibling of NumericFloatControl: the box takes digits (and
    /// a leading minus when MinValue is negative); ValueInt follows the text, kept within MinValue
    /// and MaxValue, and IsError tells when the typed number lay outside them or the box is empty.
    /// The Up and Down keys, the mouse wheel and the optional buttons step by UpDownStep. The box
    /// shows ValueInt again when it loses focus.
    /// </summary>
    public partial class NumericIntControl : UserControl, INotifyPropertyChanged
    {
        private bool m_isTextChanging;
        private Brush m_normalBorderBrush;

        public static readonly DependencyProperty ValueIntProperty =
            DependencyProperty.Register("ValueInt", typeof(long), typeof(NumericIntControl),
                new FrameworkPropertyMetadata(0L, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, onValueIntChanged));

        public static readonly DependencyProperty MinValueProperty =
            DependencyProperty.Register("MinValue", typeof(long), typeof(NumericIntControl), new PropertyMetadata(0L, onRangeChanged));

        public static readonly DependencyProperty MaxValueProperty =
            DependencyProperty.Register("MaxValue", typeof(long), typeof(NumericIntControl), new PropertyMetadata((long)int.MaxValue, onRangeChanged));

        public static readonly DependencyProperty MinValueSoftProperty =
            DependencyProperty.Register("MinValueSoft", typeof(long), typeof(NumericIntControl), new PropertyMetadata(0L));

        public static readonly DependencyProperty UpDownStepProperty =
            DependencyProperty.Register("UpDownStep", typeof(long), typeof(NumericIntControl), new PropertyMetadata(1L));

        public static readonly DependencyProperty IntervalCorrectionValueSecondsProperty =
            DependencyProperty.Register("IntervalCorrectionValueSeconds", typeof(double), typeof(NumericIntControl), new PropertyMetadata(1d));

        public static readonly DependencyProperty IsErrorProperty =
            DependencyProperty.Register("IsError", typeof(bool), typeof(NumericIntControl), new PropertyMetadata(false, onErrorChanged));

        public static readonly DependencyProperty IsErrorSoftProperty =
            DependencyProperty.Register("IsErrorSoft", typeof(bool), typeof(NumericIntControl), new PropertyMetadata(false, onErrorChanged));

        public static readonly DependencyProperty IsTransparentProperty =
            DependencyProperty.Register("IsTransparent", typeof(bool), typeof(NumericIntControl), new PropertyMetadata(false, onTransparencyChanged));

        public static readonly DependencyProperty ShowUpDownButtonsProperty =
            DependencyProperty.Register("ShowUpDownButtons", typeof(bool), typeof(NumericIntControl), new PropertyMetadata(false, onShowUpDownButtonsChanged));

        public static readonly DependencyProperty CustomTagProperty =
            DependencyProperty.Register("CustomTag", typeof(object), typeof(NumericIntControl));

        public NumericIntControl()
        {
            InitializeComponent();
            m_normalBorderBrush = intControlTBox.BorderBrush;
            showValue();
            MouseWheel += NumericIntControl_MouseWheel;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised after ValueInt changed, from the box or from code.
        /// </summary>
        public event EventHandler ValueChanged;

        public event TextChangedEventHandler TextChanged;

        #region Properties

        public long ValueInt
        {
            get { return (long)GetValue(ValueIntProperty); }
            set { SetValue(ValueIntProperty, value); }
        }

        public long MinValue
        {
            get { return (long)GetValue(MinValueProperty); }
            set { SetValue(MinValueProperty, value); }
        }

        public long MaxValue
        {
            get { return (long)GetValue(MaxValueProperty); }
            set { SetValue(MaxValueProperty, value); }
        }

        /// <summary>
        /// The smallest value that is right to keep, above MinValue (see NumericIntegerControl).
        /// </summary>
        public long MinValueSoft
        {
            get { return (long)GetValue(MinValueSoftProperty); }
            set { SetValue(MinValueSoftProperty, value); }
        }

        public long UpDownStep
        {
            get { return (long)GetValue(UpDownStepProperty); }
            set { SetValue(UpDownStepProperty, value); }
        }

        /// <summary>
        /// How long after the last keystroke a derived control may correct the value.
        /// </summary>
        public double IntervalCorrectionValueSeconds
        {
            get { return (double)GetValue(IntervalCorrectionValueSecondsProperty); }
            set { SetValue(IntervalCorrectionValueSecondsProperty, value); }
        }

        public bool IsError
        {
            get { return (bool)GetValue(IsErrorProperty); }
            private set { SetValue(IsErrorProperty, value); }
        }

        /// <summary>
        /// Set by derived controls for a value they will correct.
        /// </summary>
        public bool IsErrorSoft
        {
            get { return (bool)GetValue(IsErrorSoftProperty); }
            set { SetValue(IsErrorSoftProperty, value); }
        }

        public bool IsTransparent
        {
            get { return (bool)GetValue(IsTransparentProperty); }
            set { SetValue(IsTransparentProperty, value); }
        }

        public bool ShowUpDownButtons
        {
            get { return (bool)GetValue(ShowUpDownButtonsProperty); }
            set { SetValue(ShowUpDownButtonsProperty, value); }
        }

        /// <summary>
        /// Any object the owner keeps with the control, such as the item a list row edits.
        /// </summary>
        public object CustomTag
        {
            get { return GetValue(CustomTagProperty); }
            set { SetValue(CustomTagProperty, value); }
        }

        #endregion

        /// <summary>
        /// The value nearest to <paramref name="value"/> that is a whole multiple of
        /// <paramref name="step"/> (halves round up); the value itself for a step below 2.
        /// </summary>
        public static long Round(long value, long step)
        {
            if (step < 2)
            {
                return value;
            }
            long remainder = ((value % step) + step) % step;
            return remainder * 2 >= step ? value - remainder + step : value - remainder;
        }

        /// <summary>
        /// The value in <paramref name="baseUnit"/>, expressed in <paramref name="targetUnit"/> and
        /// rounded to a whole number.
        /// </summary>
        public long ConvertValue(Enum baseUnit, Enum targetUnit, long value)
        {
            return ConvertValueToSI.ConvertAnyToAny(baseUnit, targetUnit, value);
        }

        public void SelectAllText()
        {
            intControlTBox.Focus();
            intControlTBox.SelectAll();
        }

        private long clamp(long value)
        {
            return Math.Max(MinValue, Math.Min(MaxValue, value));
        }

        private void showValue()
        {
            m_isTextChanging = true;
            try
            {
                intControlTBox.Text = ValueInt.ToString(CultureInfo.InvariantCulture);
            }
            finally
            {
                m_isTextChanging = false;
            }
        }

        private void step(int direction)
        {
            long stepValue = Math.Max(1, UpDownStep);
            ValueInt = clamp(Round(ValueInt, stepValue) + direction * stepValue);
            intControlTBox.SelectAll();
        }

        private static void onValueIntChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            NumericIntControl control = (NumericIntControl)d;
            if (!control.m_isTextChanging)
            {
                control.IsError = (long)e.NewValue < control.MinValue || (long)e.NewValue > control.MaxValue;
                control.showValue();
            }
            control.onPropertyChanged("ValueInt");
            control.ValueChanged?.Invoke(control, EventArgs.Empty);
        }

        private static void onRangeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            NumericIntControl control = (NumericIntControl)d;
            control.IsError = control.ValueInt < control.MinValue || control.ValueInt > control.MaxValue;
        }

        private static void onErrorChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            NumericIntControl control = (NumericIntControl)d;
            if (!control.IsTransparent)
            {
                control.intControlTBox.BorderBrush = control.IsError || control.IsErrorSoft ? Brushes.Red : control.m_normalBorderBrush;
            }
        }

        private static void onTransparencyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            NumericIntControl control = (NumericIntControl)d;
            bool transparent = (bool)e.NewValue;
            control.intControlTBox.Background = transparent ? Brushes.Transparent : SystemColors.WindowBrush;
            control.intControlTBox.BorderThickness = new Thickness(transparent ? 0 : 1);
        }

        private static void onShowUpDownButtonsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((NumericIntControl)d).upDownCtrl.Visibility = (bool)e.NewValue ? Visibility.Visible : Visibility.Collapsed;
        }

        private void intControlTBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextChanged?.Invoke(this, e);
            if (m_isTextChanging)
            {
                return;
            }

            bool allowMinus = MinValue < 0;
            string text = intControlTBox.Text;
            string filtered = new string(text.Where((c, i) => char.IsDigit(c) || (allowMinus && c == '-' && i == 0)).ToArray());
            if (filtered != text)
            {
                int caret = Math.Max(0, intControlTBox.SelectionStart - (text.Length - filtered.Length));
                m_isTextChanging = true;
                intControlTBox.Text = filtered;
                m_isTextChanging = false;
                intControlTBox.SelectionStart = Math.Min(caret, filtered.Length);
            }

            long parsed;
            if (!long.TryParse(filtered, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out parsed))
            {
                IsError = true;
                return;
            }

            m_isTextChanging = true;
            try
            {
                IsError = parsed < MinValue || parsed > MaxValue;
                ValueInt = clamp(parsed);
            }
            finally
            {
                m_isTextChanging = false;
            }
        }

        private void intControlTBox_LostFocus(object sender, RoutedEventArgs e)
        {
            IsError = ValueInt < MinValue || ValueInt > MaxValue;
            showValue();
        }

        private void intControlTBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Up || e.Key == Key.Down)
            {
                step(e.Key == Key.Up ? 1 : -1);
                e.Handled = true;
            }
        }

        private void NumericIntControl_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            if (intControlTBox.IsKeyboardFocused)
            {
                step(e.Delta > 0 ? 1 : -1);
                e.Handled = true;
            }
        }

        private void upButton_Click(object sender, RoutedEventArgs e)
        {
            step(1);
        }

        private void downButton_Click(object sender, RoutedEventArgs e)
        {
            step(-1);
        }

        protected void onPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
