/*
 * Implements a WPF numeric text box for floating-point values: it filters typed characters, checks
 * the value against MinValue and MaxValue, and converts between a stored unit and a displayed
 * unit. Typed text goes through doFloatControlTbChanged, which cleans it with ltrControlCheck,
 * parses and range-checks it with TextStrValue, then converts it from CurrentUnit to BaseUnit and
 * clamps it with minMaxTest before writing ValueFloat. A ValueFloat set from outside goes the
 * other way, through onValueFloatChanged and OuterChanges, which format the BaseUnit value as
 * CurrentUnit text. The shared flag m_isChagedOutside stops the two paths from triggering each
 * other. The up/down commands, the mouse wheel and the FloatControlPD command all end in
 * doFloatControlPD, which steps the part of the number under the caret and passes the new caret
 * and selection to doFloatControlSelChanged through one-shot pending values.
 */
using GALVETIX.Common.Enums.UnitsMeasurement;
using GALVETIX.Common.Helpers;
using GALVETIX.Swift.WpfControls.Converters;
using GALVETIX.Swift.WpfControls.Helpers;
using GALVETIX.Swift.WpfControls.WpfCommands;
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;

namespace GALVETIX.Swift.WpfControls.NumericControl
{
    /// <summary>
    /// Логика взаимодействия для NumericFloatControl.xaml
    /// </summary>
    public partial class NumericFloatControl : UserControl, System.ComponentModel.INotifyPropertyChanged
    {
        #region Поля
        public const string POSSIBLE_DELIMITERS = ".,/ ";

        /// <summary>
        /// Флаг разрешения обработки изменения выделения
        /// </summary>
        private bool m_isSelChangedAllowed = true;

        /// <summary>
        /// Флаг завершения загрузки контрола
        /// </summary>
        private bool m_isLoadingComplete = false;

        /// <summary>
        /// Флаг что текстбокс меняется не сам
        /// </summary>
        private bool m_isChagedOutside = true;

        /// <summary>
        /// Флаг ошибки
        /// </summary>
        private bool m_isError = false;

        /// <summary>
        /// Флаг парсинга
        /// </summary>
        private bool m_isParseSuccess = true;

        /// <summary>
        /// Символ десятичного разделителя
        /// </summary>
        private char m_dotSymbol = ',';

        /// <summary>
        /// кэш стиля текстБокса
        /// </summary>
        private Style m_style;
        #endregion

        #region Свойства
        /// <summary>
        /// Length of the text selection. doFloatControlPD compares it with the length of the
        /// integer part, the fractional part or the whole text, and only steps a part when that
        /// part is fully selected.
        /// </summary>
        public static readonly DependencyProperty FloatSelLngProperty =
            DependencyProperty.Register("FloatSelLng", typeof(int), typeof(NumericFloatControl));
        public static readonly DependencyProperty IsErrorProperty =
            DependencyProperty.Register("IsError", typeof(bool), typeof(NumericFloatControl));
        /// <summary>
        /// Read-only from outside. The value is written only through setIsError, so a
        /// PropertyChanged notification always goes with the change.
        /// </summary>
        public bool IsError
        {
            get
            {
                return (bool)GetValue(IsErrorProperty);
            }
        }

        public static readonly DependencyProperty RangeLimitationHardProperty =
            DependencyProperty.Register(
                "RangeLimitationHard",
                typeof(bool),
                typeof(NumericFloatControl),
                new UIPropertyMetadata(false));
        /// <summary>
        /// When true, TextStrValue replaces a typed value that is out of range with the nearest
        /// limit, and the text is rewritten to that limit. When false, the typed text stays as it
        /// is and only ValueFloat is clamped.
        /// </summary>
        public bool RangeLimitationHard
        {
            get
            {
                return (bool)GetValue(RangeLimitationHardProperty);
            }
            set
            {
                SetValue(RangeLimitationHardProperty, value);
                onPropertyChanged("RangeLimitationHard");
            }
        }

        public static readonly DependencyProperty ShowUpDownButtonsProperty = DependencyProperty.Register("ShowUpDownButtons", typeof(bool), typeof(NumericFloatControl), new UIPropertyMetadata(false, onUDBtnShowChanged));

        public bool ShowUpDownButtons
        {
            get
            {
                return (bool)GetValue(ShowUpDownButtonsProperty);
            }
            set
            {
                this.SetValue(ShowUpDownButtonsProperty, value);
                onPropertyChanged("ShowUpDownButtons");
            }
        }

        /// <summary>
        /// Checked by NumericFloatControl_MouseWheel together with keyboard focus on the inner text
        /// box.
        /// </summary>
        public static readonly DependencyProperty UseMouseWheelProperty =
             DependencyProperty.Register("UseMouseWheel", typeof(bool), typeof(NumericFloatControl), new PropertyMetadata(true));

        public bool UseMouseWheel
        {
            get
            {
                return (bool)GetValue(UseMouseWheelProperty);
            }
            set
            {
                SetValue(UseMouseWheelProperty, value);
                onPropertyChanged("UseMouseWheel");
            }
        }

        public static readonly DependencyProperty IsPopupRequiredProperty =
           DependencyProperty.Register("IsPopupRequired", typeof(bool), typeof(NumericFloatControl), new UIPropertyMetadata(true));

        public bool IsPopupRequired
        {
            get
            {
                return (bool)GetValue(IsPopupRequiredProperty);
            }
            set
            {
                SetValue(IsPopupRequiredProperty, value);
                onPropertyChanged("IsPopupRequired");
            }
        }

        public static readonly DependencyProperty IsTransparentProperty =
            DependencyProperty.Register("IsTransparent",
                                        typeof(bool),
                                        typeof(NumericFloatControl),
                                        new PropertyMetadata(false, onTransparencyChanged));
        /// <summary>
        /// Делает фон элемента управления прозрачным
        /// </summary>
        public bool IsTransparent
        {
            get
            {
                return (bool)GetValue(IsTransparentProperty);
            }
            set
            {
                SetValue(IsTransparentProperty, value);
                onPropertyChanged("IsTransparent");
            }
        }

        /// <summary>
        /// Static callback for IsTransparent. It passes the new value to the instance so the inner
        /// text box style can be swapped or restored.
        /// </summary>
        private static void onTransparencyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            NumericFloatControl numericControl = (NumericFloatControl)d;
            numericControl.processTransparency(numericControl.floatControlTBox, (bool)e.NewValue);
        }

        /// <summary>
        /// Picks one of the two style helpers. The cached style in m_style is what links them, so
        /// switching on must happen before switching off can restore anything.
        /// </summary>
        private void processTransparency(TextBox tBox, bool isTransparent)
        {
            if (isTransparent)
            {
                makeTextBoxTransparent(tBox);
                return;
            }

            makeTextBoxNotTransparent(tBox);
        }



        /// <summary>
        /// The displayed string, in CurrentUnit, with m_dotSymbol as the decimal separator. An
        /// empty or null value means no text is shown, and several handlers treat that as the cue
        /// to fall back to ValueFloat or DefaultValue.
        /// </summary>
        public static readonly DependencyProperty FloatControlTextProperty =
            DependencyProperty.Register("FloatControlText", typeof(string), typeof(NumericFloatControl));
        public string FloatControlText
        {
            get
            {
                return (string)GetValue(FloatControlTextProperty);
            }
            set
            {
                SetValue(FloatControlTextProperty, value);
                onPropertyChanged("FloatControlText");
            }
        }

        /// <summary>
        /// Формат вывода дробного числа в строку. По-умолчанию: F6
        /// </summary>
        public static readonly DependencyProperty OutputFormatProperty =
           DependencyProperty.Register("OutputFormat", typeof(string), typeof(NumericFloatControl), new UIPropertyMetadata(DEFAULT_OUTPUT_FORMAT));
        /// <summary>
        /// Формат вывода дробного числа в строку. По-умолчанию: F6
        /// </summary>
        public string OutputFormat
        {
            // Format string passed to double.ToString by toString. If it is null or whitespace,
            // toString falls back to the parameterless ToString.
            get { return (string)GetValue(OutputFormatProperty); }
            set
            {
                SetValue(OutputFormatProperty, value);
                onPropertyChanged("OutputFormat");
            }
        }

        /// <summary>
        /// Формат вывода дробного числа в строку. По-умолчанию: F6
        /// </summary>
        public const string DEFAULT_OUTPUT_FORMAT = "F6";

        public static readonly DependencyProperty ErrorValueStringProperty =
           DependencyProperty.Register("ErrorValueString",typeof(string),typeof(NumericFloatControl));

        public string ErrorValueString
        {
            get
            {
                return (string)GetValue(ErrorValueStringProperty);
            }
            set
            {
                SetValue(ErrorValueStringProperty, value);
                onPropertyChanged("ErrorValueString");
            }
        }

        /// <summary>
        /// Both this and KaretkaFloatPos are written by the selection helpers and by
        /// doFloatControlPD, and both are read back by doFloatControlSelChanged when it applies the
        /// selection to the text box.
        /// </summary>
        public int FloatSelLng
        {
            get
            {
                return (int)GetValue(FloatSelLngProperty);
            }
            set
            {
                SetValue(FloatSelLngProperty, value);
                onPropertyChanged("FloatSelLng");
            }
        }

        /// <summary>
        /// One-shot selection length that doFloatControlSelChanged uses in place of FloatSelLng,
        /// and then sets back to null. Null means there is nothing pending.
        /// </summary>
        private int? FloatSelLngPrivate { get; set; }

        /// <summary>
        /// Caret position, as an index into FloatControlText. An index greater than the separator's
        /// index means the caret is in the fractional part.
        /// </summary>
        public static readonly DependencyProperty KaretkaFloatPosProperty =
            DependencyProperty.Register("KaretkaFloatPos", typeof(int), typeof(NumericFloatControl));
        public int KaretkaFloatPos
        {
            get
            {
                return (int)GetValue(KaretkaFloatPosProperty);
            }
            set
            {
                SetValue(KaretkaFloatPosProperty, value);
                onPropertyChanged("KaretkaFloatPos");
            }
        }

        /// <summary>
        /// One-shot caret position, consumed the same way as FloatSelLngPrivate.
        /// doFloatControlTbChanged sets it before rewriting the text, so the caret returns to where
        /// it was instead of jumping.
        /// </summary>
        private int? KaretkaFloatPrivate { get; set; }

        /// <summary>
        /// Starts at 1 and goes up once a second while the out-of-range popup is open. Closing the
        /// popup sets it back to 1.
        /// </summary>
        internal static readonly DependencyProperty CounterProperty =
            DependencyProperty.Register("Counter", typeof(int), typeof(NumericFloatControl), new PropertyMetadata(1));
        internal int Counter
        {
            get
            {
                return (int)GetValue(CounterProperty);
            }
            set
            {
                SetValue(CounterProperty, value);
                onPropertyChanged("Counter");
            }
        }

        /// <summary>
        /// Holds the value in BaseUnit and binds two-way by default. Its change callback is what
        /// turns an outside value into text.
        /// </summary>
        public static readonly DependencyProperty ValueFloatProperty =
            DependencyProperty.Register("ValueFloat",
                                        typeof(double),
                                        typeof(NumericFloatControl),
                                        new FrameworkPropertyMetadata(onValueFloatChanged) { BindsTwoWayByDefault = true });
        public double ValueFloat
        {
            get
            {
                return (double)GetValue(ValueFloatProperty);
            }
            set
            {
                // A dependency property does not raise its change callback when the new value
                // equals the old one, so for an equal value the callback is invoked by hand. This
                // makes the text be reformatted anyway, which is how NumericFloatControl_LostFocus
                // refills an emptied box. Bindings call SetValue directly and never reach this
                // setter.
                if (ConvertHelper.IsEqualDouble(ValueFloat, value))
                    onValueFloatChanged(this, new DependencyPropertyChangedEventArgs(ValueFloatProperty, value, value));
                else
                    SetValue(ValueFloatProperty, value);
                // FloatControlText is announced as well, because the callback may have reformatted
                // it.
                onPropertyChanged("FloatControlText");
                onPropertyChanged("ValueFloat");
            }
        }

        /// <summary>
        /// Defaults to double.MinValue. Its callback clamps ValueFloat and DefaultValue into the
        /// new range.
        /// </summary>
        public static readonly DependencyProperty MinValueProperty =
            DependencyProperty.Register("MinValue",
                                        typeof(double),
                                        typeof(NumericFloatControl),
                                        new FrameworkPropertyMetadata(Double.MinValue,
                                                                      FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                                                                      onMinValueChanged));
        public double MinValue
        {
            get
            {
                return (double)GetValue(MinValueProperty);
            }
            set
            {
                SetValue(MinValueProperty, value);
                onPropertyChanged("MinValue");
            }
        }

        public static readonly DependencyProperty MaxValueProperty =
           DependencyProperty.Register("MaxValue",
                                       typeof(double),
                                       typeof(NumericFloatControl),
                                       new FrameworkPropertyMetadata(Double.MaxValue,
                                                                     FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                                                                     onMaxValueChanged));
        public double MaxValue
        {
            get
            {
                return (double)GetValue(MaxValueProperty);
            }
            set
            {
                SetValue(MaxValueProperty, value);
                onPropertyChanged("MaxValue");
            }
        }

        public static readonly DependencyProperty UpCmdProperty =
          DependencyProperty.Register("UpCmd", typeof(ICommand), typeof(NumericFloatControl));
        public ICommand UpCmd
        {
            get
            {
                return (ICommand)GetValue(UpCmdProperty);
            }
            set
            {
                SetValue(UpCmdProperty, value);
            }
        }

        public static readonly DependencyProperty DownCmdProperty =
            DependencyProperty.Register("DownCmd", typeof(ICommand), typeof(NumericFloatControl));
        public ICommand DownCmd
        {
            get
            {
                return (ICommand)GetValue(DownCmdProperty);
            }
            set
            {
                SetValue(DownCmdProperty, value);
            }
        }

        /// <summary>
        /// Value used when the text is empty or cleared. Its callback, Checker, re-applies it while
        /// the box is empty.
        /// </summary>
        public static readonly DependencyProperty DefaultValueProperty =
            DependencyProperty.Register("DefaultValue",
                                        typeof(double),
                                        typeof(NumericFloatControl),
                                        new FrameworkPropertyMetadata(0d,
                                                                      FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                                                                      onDefaultChanged));
        public double DefaultValue
        {
            get
            {
                return (double)GetValue(DefaultValueProperty);
            }
            set
            {
                // The range check only takes effect after NumericFloatControl_Loaded has set
                // m_isLoadingComplete. Before that, XAML may assign DefaultValue before MinValue
                // and MaxValue, and Loaded clamps it instead. Example: with MinValue 5 and
                // MaxValue 10 after loading, assigning 12 throws.
                if (m_isLoadingComplete && (value < MinValue || value > MaxValue))
                    throw new Exception("Out of range exception!");
                else
                {
                    SetValue(DefaultValueProperty, value);
                    onPropertyChanged("DefaultValue");
                }
            }
        }

        /// <summary>
        /// Command whose parameter must be the inner TextBox, because each handler casts its sender
        /// to TextBox.
        /// </summary>
        public ICommand FloatControlTbChanged { get; set; }

        public ICommand FloatControlSelChanged { get; set; }

        public ICommand FloatControlPD { get; set; }
        

        /// <summary>
        /// Raised again with the inner text box's event arguments for every text change, including
        /// changes the control makes to itself.
        /// </summary>
        public event System.Windows.Controls.TextChangedEventHandler TextChanged;


        #region BaseUnit
        public static readonly DependencyProperty BaseUnitProperty =
            DependencyProperty.Register("BaseUnit", typeof(System.Enum), typeof(NumericFloatControl));
        public System.Enum BaseUnit
        {
            get { return (System.Enum)GetValue(BaseUnitProperty); }
            set
            {
                SetValue(BaseUnitProperty, value);
                onPropertyChanged("BaseUnit");
            }
        }
        #endregion

        #region CurrentUnit
        public static readonly DependencyProperty CurrentUnitProperty =
            DependencyProperty.Register("CurrentUnit", typeof(System.Enum), typeof(NumericFloatControl));
        public System.Enum CurrentUnit
        {
            get { return (System.Enum)GetValue(CurrentUnitProperty); }
            set
            {
                SetValue(CurrentUnitProperty, value);
                onPropertyChanged("CurrentUnit");
            }
        }
        #endregion
        #endregion

        #region Default properties for xaml definition
        /// <summary>
        /// Static defaults that the constructor copies into every new instance. Changing them
        /// affects only controls created afterwards.
        /// </summary>
        public static bool ShowUpDownButtonsDefault { get; set; } = true;
        public static bool RangeLimitationHardDefault { get; set; } = false;
        #endregion

        #region Конструкторы
        public NumericFloatControl()
        {
            this.InitializeComponent();
            this.m_isLoadingComplete = false;
            // The decimal separator is taken from the first character of
            // ConvertHelper.GetDecimalSeparator. Every string this control builds or parses uses
            // this character.
            m_dotSymbol = ConvertHelper.GetDecimalSeparator()[0];
            // Assigning through the CLR setters also raises PropertyChanged for these properties.
            this.RangeLimitationHard = RangeLimitationHardDefault;
            this.ShowUpDownButtons = ShowUpDownButtonsDefault;
            this.ErrorValueString = GALVETIX.Swift.WpfControls.Properties.Resources.txtOutOfRangeValue;
            // Sets IsError explicitly to false so the dependency property and its notification
            // start from a known state.
            setIsError(false);
            // Wraps the private handlers as commands, so the text box can call into this control
            // for text change, selection change and key stepping.
            FloatControlTbChanged = new SimpleCommandWithParameter(new SimpleCommandWithParameter.ExecuteSimpleDelegate(doFloatControlTbChanged));
            FloatControlSelChanged = new SimpleCommandWithParameter(new SimpleCommandWithParameter.ExecuteSimpleDelegate(doFloatControlSelChanged));
            FloatControlPD = new SimpleCommandWithParameter(new SimpleCommandWithParameter.ExecuteSimpleDelegate(doFloatControlPD));
            // The up and down buttons run the same stepping logic as the arrow keys, by faking a
            // key press on the text box.
            UpCmd = new SimpleCommand(new SimpleCommand.ExecuteSimpleDelegate(cCmd));
            DownCmd = new SimpleCommand(new SimpleCommand.ExecuteSimpleDelegate(dCmd));
            // Event subscriptions hold this instance. Loaded also wires the popup handlers,
            // because the popup is only looked up once the control is loaded.
            this.Loaded += new RoutedEventHandler(NumericFloatControl_Loaded);
            this.floatControlTBox.TextChanged += FloatControlTBox_TextChanged;
            this.LostFocus += NumericFloatControl_LostFocus;
            this.MouseWheel += NumericFloatControl_MouseWheel;
            // Makes this control the binding source for its own template, so bindings without an
            // explicit source resolve against the properties above.
            this.DataContext = this;
        }

        #endregion
        /// <summary>
        /// Formats with the current OutputFormat.
        /// </summary>
        private string toString(double value)
        {
            return toString(value, this.OutputFormat);
        }

        /// <summary>
        /// Formats value and then turns both '.' and ',' into m_dotSymbol, so the text always uses
        /// the control's own separator whatever the culture. Example: with m_dotSymbol ',' and
        /// "F6", 2.5 becomes "2,500000".
        /// </summary>
        private string toString(double value, string formatStr)
        {
            if (string.IsNullOrWhiteSpace(formatStr))
                return value
                    .ToString()
                    .Replace('.', m_dotSymbol)
                    .Replace(',', m_dotSymbol);
            return value
                .ToString(formatStr)
                .Replace('.', m_dotSymbol)
                .Replace(',', m_dotSymbol);
        }

        /// <summary>
        /// Leaving the control with an empty box puts the text back. Re-assigning ValueFloat goes
        /// through the equal-value branch of its setter, which calls OuterChanges and formats the
        /// current value again.
        /// </summary>
        private void NumericFloatControl_LostFocus(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrEmpty(FloatControlText))
                this.ValueFloat = ValueFloat;
        }

        /// <summary>
        /// The inner box is sender in TextChangedEventArgs, but this control is passed as the
        /// event's sender.
        /// </summary>
        private void FloatControlTBox_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            if (this.TextChanged != null)
                this.TextChanged(this, e);
        }

        /// <summary>
        /// Finishes setup once the visual tree exists: it clamps DefaultValue, fills empty text,
        /// enables the DefaultValue range check, copies border styling from the inner box, and
        /// hooks the popup events.
        /// </summary>
        private void NumericFloatControl_Loaded(object sender, RoutedEventArgs e)
        {
            // This runs while m_isLoadingComplete is still false, so these assignments clamp
            // DefaultValue instead of throwing. Example: with MinValue 0, MaxValue 100 and
            // DefaultValue -5, the default becomes 0.
            if (this.DefaultValue < this.MinValue)
                this.DefaultValue = this.MinValue;
            if (this.DefaultValue > this.MaxValue)
                this.DefaultValue = this.MaxValue;

            // With no text yet, ValueFloat takes the default. The text is then written in
            // CurrentUnit, converted from the BaseUnit value.
            if (string.IsNullOrEmpty(this.FloatControlText))
            {
                this.ValueFloat = MinValue <= DefaultValue ? DefaultValue : MinValue;
                FloatControlText = toString(ConvertValue(BaseUnit, CurrentUnit, ValueFloat));
            }

            // From this point on, the DefaultValue setter throws for values outside the range.
            m_isLoadingComplete = true;

            //берём цвет и толщину границы у отдельного дочернего контрола
            object borderCtrl = WpfHelper.FindObjectDown(this, "Bd") as Border;
            // A Border named "Bd" inside the control is preferred as the source of border brush
            // and thickness. If none is found, the inner text box is used.
            if (borderCtrl == null)
            {
                borderCtrl = this.floatControlTBox;
            }

            // A one-way binding makes brdr follow later changes to the source's BorderBrush, not
            // just its current value.
            System.Windows.Data.Binding borderBrushBinding = new System.Windows.Data.Binding();
            borderBrushBinding.Source = borderCtrl;
            borderBrushBinding.Path = new PropertyPath("BorderBrush");
            borderBrushBinding.Mode = BindingMode.OneWay; ;

            this.brdr.SetBinding(Border.BorderBrushProperty, borderBrushBinding);

            // Thickness goes through LeftThicknessConverter before brdr receives it.
            System.Windows.Data.Binding borderThicknessBinding = new System.Windows.Data.Binding();
            LeftThicknessConverter lTHConv = new LeftThicknessConverter();
            borderThicknessBinding.Source = borderCtrl;
            borderThicknessBinding.Path = new PropertyPath("BorderThickness");
            borderThicknessBinding.Mode = BindingMode.OneWay;
            borderThicknessBinding.Converter = lTHConv;

            this.brdr.SetBinding(Border.BorderThicknessProperty, borderThicknessBinding);


            upDownCtrl.SnapsToDevicePixels = this.SnapsToDevicePixels;
            // Loaded can be raised more than once. Removing each handler before adding it keeps it
            // attached only once.
            outOfRangePopup.Opened -= OutOfRangePopup_Opened;
            outOfRangePopup.Opened += OutOfRangePopup_Opened;
            outOfRangePopup.Closed -= OutOfRangePopup_Closed;
            outOfRangePopup.Closed += OutOfRangePopup_Closed;
        }

        /// <summary>
        /// Closing the popup stops the counting timer and sets Counter back to its start value.
        /// </summary>
        private void OutOfRangePopup_Closed(object sender, EventArgs e)
        {
            Counter = 1;
            stopTimer();
        }

        /// <summary>
        /// Each opening starts the one-second timer afresh. startTimer also stops any timer that is
        /// already running.
        /// </summary>
        private void OutOfRangePopup_Opened(object sender, EventArgs e)
        {
            stopTimer();
            startTimer();
        }

        /// <summary>
        /// The only writer of IsError. It keeps the dependency property and the PropertyChanged
        /// notification together.
        /// </summary>
        private void setIsError(bool value)
        {
            this.SetValue(IsErrorProperty, value);
            onPropertyChanged("IsError");
        }

        #region События
        /// <summary>
        /// Up-button handler. It focuses the box, records Key.Up on it as if the key had been
        /// pressed, selects the integer or fractional part under the caret so doFloatControlPD will
        /// step it, then clears the fake key so later calls to doFloatControlPD fall to its default
        /// branch.
        /// </summary>
        private void cCmd()
        {
            floatControlTBox.Focus();
            AttachedFloatProperty.SetLastKeyDownF(floatControlTBox, Key.Up);
            // This selection must come first: doFloatControlPD only changes a part whose length
            // equals FloatSelLng.
            SelectRegionText();
            doFloatControlPD(floatControlTBox);
            // The Up branch of doFloatControlPD has already cleared KaretkaFloatPrivate. Only the
            // pending selection length is dropped here.
            FloatSelLngPrivate = null;
            AttachedFloatProperty.SetLastKeyDownF(floatControlTBox, Key.None);
        }

        /// <summary>
        /// Down-button handler. It mirrors cCmd, and here it clears both pending caret and
        /// selection values, because the Down branch leaves KaretkaFloatPrivate set.
        /// </summary>
        private void dCmd()
        {
            floatControlTBox.Focus();
            AttachedFloatProperty.SetLastKeyDownF(floatControlTBox, Key.Down);
            SelectRegionText();
            doFloatControlPD(floatControlTBox);
            KaretkaFloatPrivate = null;
            FloatSelLngPrivate = null;
            AttachedFloatProperty.SetLastKeyDownF(floatControlTBox, Key.None);
        }

        /// <summary>
        /// Handles every text edit. The raw text is filtered, the caret is saved, the string is
        /// parsed and range-checked, and the result is converted from CurrentUnit to BaseUnit and
        /// written to ValueFloat.
        /// </summary>
        private void doFloatControlTbChanged(object sender)
        {
            // While this flag is false, nested calls do nothing. This covers the text rewrites
            // below and any ValueFloat change callback.
            if (m_isChagedOutside)
            {
                try
                {
                    bool isControlTextCorrected = false;
                    // Clearing the flag before ValueFloat is written keeps OuterChanges from
                    // reformatting what the user is typing. Example: while typing "1," with format
                    // F6, the text would otherwise jump to "1,000000".
                    m_isChagedOutside = false;
                    TextBox floatControlText = (TextBox)sender;
                    string tmpString = floatControlText.Text;
                    // A leading minus is kept only when negative values are possible, which means
                    // MinValue below zero.
                    tmpString = ltrControlCheck(floatControlText.Text, out isControlTextCorrected, MinValue < 0d);

                    if (tmpString != floatControlText.Text)
                    {
                        // The caret is saved before the filtered text replaces the typed text.
                        // When a foreign separator was converted, it is placed one position
                        // further on.
                        KaretkaFloatPrivate = KaretkaFloatPos;
                        floatControlText.Text = tmpString;

                        if (isControlTextCorrected)
                        {
                            KaretkaFloatPrivate = KaretkaFloatPrivate + 1;
                        }
                    }

                    // FloatControlText always takes the filtered string, even when it did not
                    // change.
                    FloatControlText = tmpString;
                    double newResult = 0d;

                    bool defValueSetNeeded = false;
                    // These partial inputs cannot be parsed yet, but they are valid starting
                    // points while typing. The text is left alone and ValueFloat falls back to the
                    // default.
                    if (tmpString == string.Empty || tmpString == "-" || tmpString == m_dotSymbol.ToString())
                    {
                        m_isError = true;
                        setIsError(m_isError);
                        defValueSetNeeded = true;
                    }
                    else
                    {
                        // The last two arguments write straight into the error and parse-success
                        // fields. A false parse flag means the result is a substitute value,
                        // either a range limit in hard mode or a fallback for unparsable text.
                        TextStrValue(FloatControlText, RangeLimitationHard, out newResult, out m_isError, out m_isParseSuccess);
                        setIsError(m_isError);
                        // When a substitute value was produced, the box is rewritten to show it,
                        // and the caret is kept. Example: with RangeLimitationHard, MaxValue 10
                        // and F6, typing "12" leaves "10,000000" in the box.
                        if (!m_isParseSuccess)
                        {
                            KaretkaFloatPrivate = KaretkaFloatPos;
                            floatControlText.Text = toString(newResult);
                            FloatControlText = floatControlText.Text;
                        }
                    }

                    // An empty, "-" or lone-separator input uses DefaultValue, or MinValue if the
                    // default is below it. Otherwise the parsed number is used. The chosen value
                    // is treated as a CurrentUnit value.
                    double valueToSet = defValueSetNeeded ? MinValue <= DefaultValue ? DefaultValue : MinValue : newResult;

                    // minMaxTest runs after conversion, so the range is enforced on the BaseUnit
                    // value, and it sets IsError once more from that check.
                    ValueFloat = minMaxTest(ConvertValue(CurrentUnit, BaseUnit, valueToSet)); 
                }
                finally
                {
                    // Restored in finally, so an exception cannot leave the control ignoring all
                    // later edits and value changes.
                    m_isChagedOutside = true;
                }
            }
        }

        /// <summary>
        /// Change callback for ValueFloat. It only acts when the change did not come from
        /// doFloatControlTbChanged, detected through m_isChagedOutside.
        /// </summary>
        private static void onValueFloatChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            NumericFloatControl numericControl = (NumericFloatControl)d;
            // The flag is cleared during OuterChanges too, so a text update it causes cannot feed
            // back into ValueFloat.
            if (numericControl.m_isChagedOutside)
            {
                try
                {
                    numericControl.m_isChagedOutside = false;
                    numericControl.OuterChanges((double)e.NewValue);
                }
                finally
                {
                    numericControl.m_isChagedOutside = true;
                }
            }
        }

        /// <summary>
        /// Sets IsError from whether the BaseUnit value lies outside MinValue–MaxValue. The value
        /// itself is not clamped here, so out-of-range values set from outside are shown as they
        /// are.
        /// </summary>
        private void OuterChanges(double newVal)
        {
            m_isError = false;
            if (newVal < MinValue || newVal > MaxValue)
                m_isError = true;            
            setIsError(m_isError);

            double convertedNewValue = newVal;
            // The stored value is in BaseUnit, and the text shows it converted to CurrentUnit,
            // using OutputFormat and m_dotSymbol.
            FloatControlText = toString(ConvertValue(BaseUnit, CurrentUnit, convertedNewValue));
        }

        /// <summary>
        /// Pushes the caret and selection length onto the text box through the attached properties.
        /// A pending one-shot value wins over the bound value exactly once.
        /// </summary>
        private void doFloatControlSelChanged(object sender)
        {
            // Writing the selection can raise this handler again. The flag makes any such nested
            // call do nothing.
            if (m_isSelChangedAllowed)
            {
                try
                {
                    m_isSelChangedAllowed = false;
                    TextBox floatControlText = (TextBox)sender;

                    int selPosLocalVar = KaretkaFloatPos;

                    // A pending caret is used only when it differs from KaretkaFloatPos. Either
                    // way it is cleared once used, so the next selection change follows the bound
                    // value again.
                    if (KaretkaFloatPos != KaretkaFloatPrivate && KaretkaFloatPrivate != null)
                    {
                        selPosLocalVar = (int)KaretkaFloatPrivate;
                        KaretkaFloatPrivate = null;
                    }
                    AttachedFloatProperty.SetSelStF(sender as DependencyObject, selPosLocalVar);

                    // The pending selection length follows the same rule as the pending caret.
                    int selLngLocalVar = FloatSelLng;

                    if (FloatSelLng != FloatSelLngPrivate && FloatSelLngPrivate != null)
                    {
                        selLngLocalVar = (int)FloatSelLngPrivate;
                        FloatSelLngPrivate = null;
                    }
                    AttachedFloatProperty.SetSelLngF(sender as DependencyObject, selLngLocalVar);
                }
                finally
                {
                    m_isSelChangedAllowed = true;
                }
            }
        }

        /// <summary>
        /// Steps the number when the text box reports Up or Down as its last key. When there is no
        /// separator the whole text must be selected; otherwise the integer or fractional part
        /// holding the caret must be fully selected. The stepped text is written to
        /// FloatControlText only when it stays in range, and the stepped part is reselected. Any
        /// other key only clears the pending caret and selection.
        /// </summary>
        private void doFloatControlPD(object sender)
        {
            TextBox floatControlText = (TextBox)sender;
            Key lastKeyDown = AttachedFloatProperty.GetLastKeyDownF(sender as DependencyObject);
            switch (lastKeyDown)
            {
                case Key.Up:
                    // The separator's index splits the text into an integer part and a fractional
                    // part. Null text counts as having no separator.
                    int newSelPos = 0, newSelLng = 0, selPos = FloatControlText == null ? -1 : FloatControlText.IndexOf(m_dotSymbol);
                    if (selPos == -1)
                    {
                        int lngControlText = 0;
                        if (FloatControlText != null)
                            lngControlText = FloatControlText.Length;

                        // Without a separator, the whole text steps by 1 and is reformatted with
                        // "F0". An empty text is seeded with DefaultValue, or with MinValue if the
                        // default is below it, rather than stepped.
                        if (FloatSelLng == lngControlText)
                        {
                            double value = MinValue <= DefaultValue ? DefaultValue : MinValue;
                            ConvertHelper.TryConvertToDoubleParticular(FloatControlText, out value);

                            if (FloatControlText == string.Empty)
                            {
                                FloatControlText = MinValue <= DefaultValue ? toString(DefaultValue, null) : toString(MinValue, "F0");
                                lngControlText = FloatControlText.Length;

                            }
                            else
                            {
                                // A value below MinValue is lifted to MinValue, so a first step
                                // from under the range lands on the limit. Example: with MinValue
                                // 5, text "2" becomes "5".
                                value = value + 1;
                                if (value < MinValue)
                                    value = MinValue;
                                if (value <= MaxValue && value >= MinValue)
                                {
                                    FloatControlText = toString(value, "F0");
                                    lngControlText = FloatControlText.Length;
                                }
                            }
                        }
                        newSelLng = lngControlText;
                    }
                    else
                    {
                        // Everything before the separator is the integer part, and everything
                        // after it is the fractional part.
                        string intPart = FloatControlText.Substring(0, selPos);
                        string floatPart = FloatControlText.Substring(selPos + 1);
                        // A caret after the separator selects the fractional part for stepping.
                        if (KaretkaFloatPos > selPos)
                        {
                            // The fraction is stepped as an integer and padded back with leading
                            // zeros to its original width. Example: "3,09" becomes "3,10". When
                            // the carry would widen it, as "3,99" would become "100" in two
                            // places, the fraction is left unchanged.
                            if (FloatSelLng == floatPart.Length)
                            {
                                    long result = 0;
                                    if (Int64.TryParse(floatPart, out result))
                                    {
                                        int tempInt = floatPart.Length;
                                        result++;
                                        if (result.ToString().Length <= tempInt)
                                        {
                                            floatPart = string.Empty;
                                            if (result.ToString().Length < tempInt)
                                                for (int tempCounter = 0; tempCounter < tempInt - result.ToString().Length; tempCounter++)
                                                    floatPart += "0";
                                            floatPart += result.ToString();
                                        }
                                    }
                            }
                            // The new selection covers the fractional part, starting just after
                            // the separator.
                            newSelLng = floatPart.Length;
                            newSelPos = selPos + 1;
                        }
                        else
                        {
                            // Otherwise the integer part is stepped by 1 when it is fully
                            // selected. An empty integer part is seeded with "0", or with MinValue
                            // as "F0" when MinValue is above zero.
                            if (FloatSelLng == intPart.Length)
                            {
                                double intValue = MinValue <= 0d ? 0d : MinValue;
                                ConvertHelper.TryConvertToDoubleParticular(intPart, out intValue);

                                if (intPart == string.Empty)
                                {
                                    intPart = MinValue <= 0d ? "0" : MinValue.ToString("F0");
                                }
                                else
                                {
                                    intValue = intValue + 1;
                                    // The integer part changes only while the stepped integer is
                                    // itself within range, so the limits stop the step.
                                    if (intValue <= MaxValue && intValue >= MinValue)
                                        intPart = intValue.ToString("F0");
                                }
                            }
                            newSelLng = intPart.Length;
                        }

                        // The rebuilt number is checked once more as a whole. In the Up direction
                        // a value below MinValue is lifted first, so an in-range part never blocks
                        // the write.
                        double resultTmp = 0;
                        ConvertHelper.TryConvertToDoubleParticular(intPart + m_dotSymbol + floatPart, out resultTmp);
                        if (resultTmp < MinValue)
                            resultTmp = MinValue;
                        if (resultTmp <= MaxValue && resultTmp >= MinValue)
                            FloatControlText = intPart + m_dotSymbol + floatPart;
                    }

                    // The new caret and selection length are stored both as pending one-shot
                    // values and as the bound values, so doFloatControlSelChanged applies them
                    // even when the bound values did not change.
                    KaretkaFloatPrivate = newSelPos;
                    KaretkaFloatPos = (int)KaretkaFloatPrivate;
                    FloatSelLngPrivate = newSelLng;
                    FloatSelLng = (int)FloatSelLngPrivate;

                    // The Up branch clears the pending caret here, while the Down branch leaves it
                    // for dCmd to clear.
                    KaretkaFloatPrivate = null;
                    break;

                // The mirror of Up with a step of -1. Values above MaxValue are lowered to
                // MaxValue, and the fraction may not go below zero.
                case Key.Down:
                    newSelPos = 0; newSelLng = 0;
                    selPos = FloatControlText == null ? -1 : FloatControlText.IndexOf(m_dotSymbol);
                    if (selPos == -1)
                    {
                        int lngControlText = 0;
                        if (FloatControlText != null)
                            lngControlText = FloatControlText.Length;

                        if (FloatSelLng == lngControlText)
                        {
                            double value = MinValue <= DefaultValue ? DefaultValue : MinValue;
                            ConvertHelper.TryConvertToDoubleParticular(FloatControlText, out value);

                            if (FloatControlText == string.Empty)
                            {
                                FloatControlText = MinValue <= DefaultValue ? toString(DefaultValue, null) : toString(MinValue, "F0");
                                lngControlText = FloatControlText.Length;
                            }
                            else
                            {
                                value = value - 1;
                                if (value > MaxValue)
                                    value = MaxValue;
                                if (value <= MaxValue && value >= MinValue)
                                {
                                    FloatControlText = toString(value, "F0");
                                    lngControlText = FloatControlText.Length;
                                }
                            }
                        }
                        newSelLng = lngControlText;
                    }
                    else
                    {
                        string intPart = FloatControlText.Substring(0, selPos);
                        string floatPart = FloatControlText.Substring(selPos + 1);
                        if (KaretkaFloatPos > selPos)
                        {
                            if (FloatSelLng == floatPart.Length)
                            {
                                    long result = 0;
                                    if (Int64.TryParse(floatPart, out result))
                                    {
                                        int tempInt = floatPart.Length;
                                        result--;
                                        // A fraction stepped below zero is rejected, so "3,00"
                                        // stays unchanged while "3,10" becomes "3,09".
                                        if ((result >= 0) && (result.ToString().Length <= tempInt))
                                        {
                                            floatPart = string.Empty;
                                            if (result.ToString().Length < tempInt)
                                                for (int tempCounter = 0; tempCounter < tempInt - result.ToString().Length; tempCounter++)
                                                    floatPart += "0";
                                            floatPart += result.ToString();
                                        }
                                    }
                            }
                            newSelLng = floatPart.Length;
                            newSelPos = selPos + 1;
                        }
                        else
                        {
                            if (FloatSelLng == intPart.Length)
                            {
                                double intValue = MinValue <= 0d ? 0d : MinValue;
                                ConvertHelper.TryConvertToDoubleParticular(intPart, out intValue);

                                if (intPart == string.Empty)
                                {
                                    intPart = MinValue <= 0d ? "0" : MinValue.ToString("F0");
                                }
                                else
                                {
                                    intValue = intValue - 1;
                                    if (intValue <= MaxValue && intValue >= MinValue)
                                        intPart = intValue.ToString("F0");
                                }
                            }
                            newSelLng = intPart.Length;
                        }
                        double resultTmp = 0d;
                        ConvertHelper.TryConvertToDoubleParticular(intPart + m_dotSymbol + floatPart, out resultTmp);

                        // A rebuilt value above MaxValue is lowered before the range check,
                        // mirroring the MinValue lift in the Up branch.
                        if (resultTmp > MaxValue)
                            resultTmp = MaxValue;
                        if (resultTmp <= MaxValue && resultTmp >= MinValue)
                            FloatControlText = intPart + m_dotSymbol + floatPart;
                    }

                    // Same caret and selection hand-off as in the Up branch.
                    KaretkaFloatPrivate = newSelPos;
                    KaretkaFloatPos = (int)KaretkaFloatPrivate;

                    FloatSelLngPrivate = newSelLng;
                    FloatSelLng = (int)FloatSelLngPrivate;
                    break;

                // Any other key cancels pending caret and selection overrides, so the bound values
                // apply.
                default:
                    KaretkaFloatPrivate = null;
                    FloatSelLngPrivate = null;
                    break;
            }
        }

        #endregion

        #region Обработка событий Popup контрола
        private static void onUDBtnShowChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            NumericFloatControl numericControl = (NumericFloatControl)d;
            numericControl.ChangeVisibility(e.NewValue, ref numericControl);
        }

        private void ChangeVisibility(object newValue, ref NumericFloatControl control)
        {

        }

        /// <summary>
        /// Change callback for DefaultValue.
        /// </summary>
        private static void onDefaultChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((NumericFloatControl)d).Checker();
        }

        /// <summary>
        /// Re-assigning DefaultValue runs its CLR setter, including the range check after loading.
        /// The equal value does not raise the change callback again. If the box is empty,
        /// ValueFloat adopts the new default, and the text that OuterChanges fills in is cleared
        /// again so the box stays empty.
        /// </summary>
        private void Checker()
        {
            DefaultValue = DefaultValue;
            if (string.IsNullOrEmpty(this.FloatControlText))
                if (this.ValueFloat != this.DefaultValue)
                {
                    this.ValueFloat = this.DefaultValue;
                    this.FloatControlText = string.Empty;
                }
        }

        /// <summary>
        /// Selects the whole text and focuses the box. FloatControlText must not be null here,
        /// because its Length is read.
        /// </summary>
        public void SelectAllText()
        {
            KaretkaFloatPos = 0;
            FloatSelLng = FloatControlText.Length;
            floatControlTBox.Focus();
        }

        /// <summary>
        /// Selects the part of the number under the caret. If there is no separator, the whole text
        /// is selected. If the caret is after the separator, the fractional part is selected;
        /// otherwise the integer part is. Example: for "12,5" with the caret at 3, the caret
        /// becomes 3 and the length 1.
        /// </summary>
        protected void SelectRegionText()
        {
            int selStart = KaretkaFloatPos; int dot = FloatControlText.IndexOf(m_dotSymbol);
            if (dot == -1)
            {
                SelectAllText(); return;
            }
            // A caret exactly on the separator's index counts as being in the integer part.
            if (selStart > dot)
            {
                KaretkaFloatPos = dot + 1;
                FloatSelLng = FloatControlText.Substring(dot + 1).Length;
                floatControlTBox.Focus();
                return;
            }
            KaretkaFloatPos = 0;
            FloatSelLng = FloatControlText.Substring(0, dot).Length;
            floatControlTBox.Focus();
        }
        #endregion

        #region События для работы бизнес-логики

        /// <summary>
        /// Static callbacks for MinValue and MaxValue. Each passes the new limit explicitly,
        /// together with the other limit as currently stored.
        /// </summary>
        private static void onMinValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            NumericFloatControl numericControl = (NumericFloatControl)d;
            numericControl.MinMaxProc(e.NewValue, numericControl.MaxValue);
        }

        private static void onMaxValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            NumericFloatControl numericControl = (NumericFloatControl)d;
            numericControl.MinMaxProc(numericControl.MinValue, e.NewValue);
        }

        /// <summary>
        /// Clamps ValueFloat to the given limits. A value equal to a limit is assigned again, which
        /// goes through the setter's equal-value branch and refreshes the text. DefaultValue is
        /// then clamped using the properties themselves.
        /// </summary>
        private void MinMaxProc(object minVal, object maxVal)
        {
            double min = (double)minVal;
            double max = (double)maxVal;

            // Only one limit is applied per call. Min is checked first, so a value at or below min
            // never reaches the max test.
            if (ValueFloat <= min)
                ValueFloat = min;
            else if (ValueFloat >= max)
                ValueFloat = max;

            // The clamped default is always in range, so the DefaultValue setter's check does not
            // throw here.
            if (DefaultValue < MinValue)
                DefaultValue = MinValue;

            if (DefaultValue > MaxValue)
                DefaultValue = MaxValue;
        }
        #endregion

        #region Функции работы Float текста:
        /// <summary>
        /// Parses the CurrentUnit text. When the parse works, result is the number, or a limit in
        /// hard mode. When it fails, result falls back to MinValue for text starting with '-' and
        /// to MaxValue otherwise. parseSuccess ends false whenever result is such a substitute,
        /// which tells the caller to rewrite the text.
        /// </summary>
        private void TextStrValue(string str, bool isHardRangeBlockNeeded, out double result, out bool isError, out bool parseSuccess)
        {
            double value = 0d;
            isError = true;
            parseSuccess = ConvertHelper.TryConvertToDoubleParticular(str, out value);

            if (parseSuccess)
            {
                // In hard mode an out-of-range value is not an error: it is replaced by the
                // nearest limit. The range here is compared with the value before any unit
                // conversion.
                if (isHardRangeBlockNeeded)
                {
                    isError = false;
                    if (value > MaxValue)
                    {
                        result = MaxValue;
                        parseSuccess = false;
                        return;
                    }
                    if (value < MinValue)
                    {
                        result = MinValue;
                        parseSuccess = false;
                        return;
                    }
                    result = value;
                }
                else
                {
                    // In soft mode the typed value is kept, and isError reports whether it lies
                    // outside MinValue–MaxValue.
                    result = value;
                    if (!(value > MaxValue) && !(value < MinValue))
                    {
                        isError = false;
                    }
                }
            }
            else
            {
                // Reads the first character, so str must not be empty. doFloatControlTbChanged
                // handles the empty string before it calls this method.
                result = str.Substring(0, 1) == "-" ? MinValue : MaxValue;
                isError = false;
            }
        }

        /// <summary>
        /// Returns the first character of str that also appears in charArray, scanning str from the
        /// start, and reports false with '\0' when none does.
        /// </summary>
        private bool findFirstOccurence(string str, string charArray, out char foundChar)
        {
            foundChar = '\0';
            foreach (var c in str)
            {
                foreach (char sep in charArray)
                {
                    if (c.Equals(sep))
                    {
                        foundChar = sep;
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Keeps digits and the first decimal separator, whichever of the accepted separator
        /// characters it is, and removes every other character, including later separators and any
        /// minus. The minus is put back at the front when the text began with '-' and
        /// isFirstMinusNeeded is true. moveCarret is set when a separator other than m_dotSymbol
        /// was converted. Example: with ',' as separator and a minus needed, "-1.2a.3" becomes
        /// "-1,23".
        /// </summary>
        private string ltrControlCheck(string str, out bool moveCarret, bool isFirstMinusNeeded = false)
        {
            moveCarret = false;
            char symbol;
            string result;
            char f_symbol = '-';
            bool f_sym = false;
            bool f_dot = false;
            StringBuilder stb = new StringBuilder(str);
            long length_str = str.Length;
            int delete_symbol = 0;
            // Only a minus in the first position is remembered. The loop below removes it along
            // with all other non-digits.
            if (!string.IsNullOrEmpty(str) && Convert.ToChar(str.Substring(0, 1)) == f_symbol) { f_sym = true; }
            // i indexes the original string. Subtracting delete_symbol maps it to the same
            // character in the builder, which shrinks by one with each removal.
            for (int i = 0; i < length_str; i++)
            {
                symbol = Convert.ToChar(str.Substring(i, 1));
                if (!char.IsDigit(symbol))
                {
                    // && binds tighter than ||, so once any separator has been seen, every later
                    // non-digit is removed, including further separators.
                    if (symbol != '.' && symbol != ',' && symbol != 1643 || f_dot)
                    {
                        stb.Remove(i - delete_symbol, 1);
                        delete_symbol++;
                    }
                    else
                    {
                        f_dot = true;
                        // The first separator is turned into m_dotSymbol. Replace works on every
                        // occurrence in the builder, but later ones are removed by index anyway,
                        // because replacing does not change the length.
                        if (symbol != m_dotSymbol)
                        {
                            moveCarret = true;
                            stb.Replace(symbol, m_dotSymbol);
                        }
                    }
                }
            }
            result = stb.ToString();
            // The non-short-circuit & still evaluates both flags, and the result is the same as
            // with &&.
            if (isFirstMinusNeeded & f_sym)
            {
                result = f_symbol.ToString() + result;
            }
            return result;
        }
        #endregion

        #region Проверки и проборсы исключений и свойств
        /// <summary>
        /// Raised by every CLR setter and by setIsError, in addition to the dependency property
        /// mechanism. Changes made through SetValue or bindings do not raise it.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void onPropertyChanged(string propertyName)
        {
            if(this.PropertyChanged != null)
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        #endregion

        /// <summary>
        /// Delegates to ConvertValueToSI.ConvertAnyToAny, converting value from baseUnit to
        /// targetUnit. Callers pass (BaseUnit, CurrentUnit) to build the text, and (CurrentUnit,
        /// BaseUnit) to store what was typed.
        /// </summary>
        public double ConvertValue(System.Enum baseUnit, System.Enum targetUnit, double value)
        {
            return
                ConvertValueToSI.ConvertAnyToAny(baseUnit, targetUnit, value);
        }

        /// <summary>
        /// The wheel steps the value like the arrow keys, but only when the inner box has keyboard
        /// focus. It relies on the current selection as it is, so a step happens only if the
        /// relevant part is already fully selected.
        /// </summary>
        private void NumericFloatControl_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            if (this.UseMouseWheel && this.floatControlTBox.IsFocused)
            {
                try
                {
                    NumericFloatControl currentControl = (NumericFloatControl)sender;
                    // A positive Delta steps up and any other Delta steps down. The fake key is
                    // reset to Key.None right after the step.
                    if (e.Delta > 0)
                    {
                        AttachedFloatProperty.SetLastKeyDownF(currentControl.floatControlTBox, Key.Up);
                        doFloatControlPD(currentControl.floatControlTBox);
                        AttachedFloatProperty.SetLastKeyDownF(currentControl.floatControlTBox, Key.None);
                    }
                    else
                    {
                        AttachedFloatProperty.SetLastKeyDownF(currentControl.floatControlTBox, Key.Down);
                        doFloatControlPD(currentControl.floatControlTBox);
                        AttachedFloatProperty.SetLastKeyDownF(currentControl.floatControlTBox, Key.None);
                    }
                }
                catch { };
            }         
        }

        /// <summary>
        /// Saves the current style so makeTextBoxNotTransparent can restore it, then removes it and
        /// sets the brushes to transparent and the border thickness to zero.
        /// </summary>
        private void makeTextBoxTransparent(TextBox tBox)
        {
            m_style = tBox.Style;
            tBox.Style = new Style();
            tBox.Background = System.Windows.Media.Brushes.Transparent;
            tBox.BorderBrush = System.Windows.Media.Brushes.Transparent;
            tBox.BorderThickness = new Thickness(0d);
        }

        /// <summary>
        /// Does nothing when no style was ever cached.
        /// </summary>
        private void makeTextBoxNotTransparent(TextBox tBox)
        {
            if (m_style == null)
                return;
            tBox.Style = m_style;
        }


        /// <summary>
        /// Returns value clamped to MinValue–MaxValue. IsError is true only when clamping happened.
        /// Example: with the range 0–10, 12 returns 10 with the error set, and 7 returns 7 with it
        /// cleared.
        /// </summary>
        private double minMaxTest(double value)
        {
            m_isError = true;
            setIsError(true);

            if (value < MinValue)
            {                
                return MinValue;
            }
            if (value > MaxValue)
            {
                return MaxValue;
            }

            m_isError = false;
            setIsError(false);
            return value;
        }

        #region таймер
        /// <summary>
        /// Exists only while the out-of-range popup is open. startTimer creates it and stopTimer
        /// releases it.
        /// </summary>
        private DispatcherTimer m_timer;
        /// <summary>
        /// Each tick adds one to Counter.
        /// </summary>
        private void timerTick(object sender, EventArgs e)
        {
            this.Counter++;
        }

        /// <summary>
        /// Unsubscribing and setting the field to null lets a second stop, or the stop inside
        /// startTimer, pass without effect.
        /// </summary>
        private void stopTimer()
        {
            if (m_timer != null)
            {
                m_timer.Stop();
                m_timer.Tick -= timerTick;
                m_timer = null;
            }
        }

        /// <summary>
        /// Always replaces any running timer, so at most one timer increments Counter at a time.
        /// </summary>
        private void startTimer()
        {
            stopTimer();
            this.m_timer = new DispatcherTimer();
            this.m_timer.Interval = new TimeSpan(0, 0, 0, 1);
            this.m_timer.Tick += timerTick;
            this.m_timer.Start();
        }
        #endregion
    }
}
