/*
 * Holds a long value in two unit systems at once: ValueInt in BaseUnit, which bindings read and
 * write two-way, and the private ValueSlider in CurrentUnit, which the slider and the step
 * controls move. The property-changed callback of each value converts it through ConvertValue into
 * the other, and m_processController stops the reverse callback from converting it back. Buttons,
 * commands, arrow keys and the mouse wheel all step ValueSlider by one current unit, then convert
 * to base units, clamp to MinValue..MaxValue and convert back. Setting ValueInt, MinValue or
 * MaxValue through their CLR setters also nudges Refresh shortly afterwards on the UI dispatcher.
 */
using GALVETIX.Common.Enums.UnitsMeasurement;
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using GALVETIX.Common;

namespace GALVETIX.Swift.WpfControls.NumericControl
{
    /// <summary>
    /// Логика взаимодействия для NumericIntSliderControl.xaml
    /// </summary>
    public partial class NumericIntSliderControl : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// ValueSlider is in CurrentUnit. Its callback writes the converted value into ValueInt
        /// unless ValueInt's own callback is already running.
        /// </summary>
        public static readonly DependencyProperty ValueSliderProperty = DependencyProperty.Register("ValueSlider", typeof(long), typeof(NumericIntSliderControl), new UIPropertyMetadata(onValueSliderChanged));
        public static readonly DependencyProperty IsErrorProperty = DependencyProperty.Register("IsError", typeof(bool), typeof(NumericIntSliderControl));

        public static readonly DependencyProperty RangeLimitationHardProperty = DependencyProperty.Register("RangeLimitationHard", typeof(bool), typeof(NumericIntSliderControl), new UIPropertyMetadata(false));
        public bool RangeLimitationHard
        {
            get { return (bool)GetValue(RangeLimitationHardProperty); }
            set { SetValue(RangeLimitationHardProperty, value); onPropertyChanged("RangeLimitationHard"); }
        }

        /// <summary>
        /// Read-only from outside; setIsError writes it and also raises PropertyChanged.
        /// </summary>
        public bool IsError
        {
            get { return (bool)GetValue(IsErrorProperty); }
        }

        private void setIsError(bool value)
        {
            SetValue(IsErrorProperty, value);
            onPropertyChanged("IsError");
        }

        /// <summary>
        /// ValueInt is in BaseUnit and binds two-way by default, so values converted here flow back
        /// to the bound source.
        /// </summary>
        public static readonly DependencyProperty ValueIntProperty = DependencyProperty.Register("ValueInt", typeof(long), typeof(NumericIntSliderControl), new FrameworkPropertyMetadata(onValueIntChanged) { BindsTwoWayByDefault = true });

        /// <summary>
        /// MinValue and MaxValue are in BaseUnit, with defaults 0 and 100.
        /// getCorrectValueInBaseUnits clamps against them after converting, and Loaded uses them to
        /// clamp DefaultValue.
        /// </summary>
        public static readonly DependencyProperty MinValueProperty = DependencyProperty.Register("MinValue", typeof(long), typeof(NumericIntSliderControl), new FrameworkPropertyMetadata(0L, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public static readonly DependencyProperty MaxValueProperty = DependencyProperty.Register("MaxValue", typeof(long), typeof(NumericIntSliderControl), new FrameworkPropertyMetadata(100L, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public static readonly DependencyProperty DefaultValueProperty = DependencyProperty.Register("DefaultValue", typeof(long), typeof(NumericIntSliderControl), new FrameworkPropertyMetadata(0L, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public static readonly DependencyProperty ShowUpDownButtonsProperty = DependencyProperty.Register("ShowUpDownButtons", typeof(bool), typeof(NumericIntSliderControl), new UIPropertyMetadata(true));

        public static readonly DependencyProperty UseMouseWheelProperty = DependencyProperty.Register("UseMouseWheel", typeof(bool), typeof(NumericIntSliderControl), new UIPropertyMetadata(true));

        public static readonly DependencyProperty BaseUnitProperty = DependencyProperty.Register("BaseUnit", typeof(Enum), typeof(NumericIntSliderControl));
        public static readonly DependencyProperty CurrentUnitProperty = DependencyProperty.Register("CurrentUnit", typeof(Enum), typeof(NumericIntSliderControl));

        /// <summary>
        /// Counter that refresh() keeps changing so that anything bound to Refresh is re-evaluated.
        /// </summary>
        public static readonly DependencyProperty RefreshProperty = DependencyProperty.Register("Refresh", typeof(int), typeof(NumericIntSliderControl), new UIPropertyMetadata(0));

        public static readonly DependencyProperty UpCmdProperty = DependencyProperty.Register("UpCmd", typeof(ICommand), typeof(NumericIntSliderControl));
        public static readonly DependencyProperty DownCmdProperty = DependencyProperty.Register("DownCmd", typeof(ICommand), typeof(NumericIntSliderControl));

        public int Refresh { get { return (int)GetValue(RefreshProperty); } set { SetValue(RefreshProperty, value); onPropertyChanged("Refresh"); } }
        public long DefaultValue { get { return (long)GetValue(DefaultValueProperty); } set { SetValue(DefaultValueProperty, value); onPropertyChanged("DefaultValue"); } }
        /// <summary>
        /// The CLR setter raises PropertyChanged and schedules refresh(). Bindings and direct
        /// SetValue calls bypass it and only reach onValueIntChanged.
        /// </summary>
        public long ValueInt
        {
            get { return (long)GetValue(ValueIntProperty); }
            set
            {
                SetValue(ValueIntProperty, value);
                onPropertyChanged("ValueInt");
                refresh();
            }
        }
        public long MinValue { get { return (long)GetValue(MinValueProperty); } set { SetValue(MinValueProperty, value); onPropertyChanged("MinValue"); refresh(); } }
        public long MaxValue { get { return (long)GetValue(MaxValueProperty); } set { SetValue(MaxValueProperty, value); onPropertyChanged("MaxValue"); refresh(); } }
        /// <summary>
        /// Setting it runs onValueSliderChanged, which is how every step reaches ValueInt.
        /// </summary>
        private long ValueSlider { get { return (long)GetValue(ValueSliderProperty); } set { SetValue(ValueSliderProperty, value); onPropertyChanged("ValueSlider"); } }

        public Enum  BaseUnit { get { return (Enum)GetValue(BaseUnitProperty); } set { SetValue(BaseUnitProperty, value); onPropertyChanged("BaseUnit"); } }
        public Enum  CurrentUnit { get { return (Enum)GetValue(CurrentUnitProperty); } set { SetValue(CurrentUnitProperty, value); onPropertyChanged("CurrentUnit"); } }
        public bool ShowUpDownButtons { get { return (bool)GetValue(ShowUpDownButtonsProperty); } set { SetValue(ShowUpDownButtonsProperty, value); onPropertyChanged("ShowUpDownButtons"); } }

        /// <summary>
        /// These setters raise no PropertyChanged. The constructor fills both with commands that
        /// run increment and decrement.
        /// </summary>
        public ICommand UpCmd { get { return (ICommand)GetValue(UpCmdProperty); } set { SetValue(UpCmdProperty, value);  } }
        public ICommand DownCmd { get { return (ICommand)GetValue(DownCmdProperty); } set { SetValue(DownCmdProperty, value); } }

        public bool UseMouseWheel { get { return (bool)GetValue(UseMouseWheelProperty); } set { SetValue(UseMouseWheelProperty, value); onPropertyChanged("UseMouseWheel"); } }

        /// <summary>
        /// True while idle. Each value callback clears it during its conversion, so the write to
        /// the other value does not convert straight back and loop. The finally block restores it
        /// even if the conversion throws.
        /// </summary>
        private bool m_processController = true;

        public NumericIntSliderControl()
        {
            InitializeComponent();

            Loaded += NumericIntSliderControl_Loaded;
            MouseWheel += NumericIntSliderControl_MouseWheel;
            PreviewKeyDown += NumericIntSliderControl_PreviewKeyDown;

            UpCmd = new WpfCommands.SimpleCommand(incrementBtnCommand);
            DownCmd = new WpfCommands.SimpleCommand(decrementBtnCommand); 
        }

        private void NumericIntSliderControl_Loaded(object sender, RoutedEventArgs e)
        {
            // A ValueInt of 0 is taken as unset and replaced by DefaultValue clamped to
            // MinValue..MaxValue. For example, DefaultValue 150 with range 0..100 gives 100, and
            // -5 gives 0.
            if (ValueInt == 0)
            {
                ValueInt = DefaultValue >= MinValue ? (DefaultValue <= MaxValue ? DefaultValue : MaxValue) : MinValue;
            }
            // Recomputes ValueSlider with the units as they stand at load, whether or not ValueInt
            // was just replaced.
            ValueSlider = ConvertValue(BaseUnit, CurrentUnit, ValueInt);
        }

        private static void onValueIntChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Base-to-current direction: a new ValueInt becomes ValueSlider, and
            // onValueSliderChanged then sees the flag cleared and does nothing.
            if (((NumericIntSliderControl) (object) d).m_processController)
            {
                try
                {
                    ((NumericIntSliderControl) (object) d).m_processController = false;
                    ((NumericIntSliderControl) (object) d).outChanges();
                }
                finally
                {
                    ((NumericIntSliderControl) (object) d).m_processController = true;
                }
            }
        }

        private void outChanges()
        {
            ValueSlider = ConvertValue(BaseUnit, CurrentUnit, ValueInt);
        }

        private static void onValueSliderChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Mirror direction: a new ValueSlider becomes ValueInt through its CLR setter, so
            // PropertyChanged and refresh() fire as well.
            if (((NumericIntSliderControl) (object) d).m_processController)
            {
                try
                {
                    ((NumericIntSliderControl) (object) d).m_processController = false;
                    ((NumericIntSliderControl) (object) d).inChanges();
                }
                finally
                {
                    ((NumericIntSliderControl) (object) d).m_processController = true;
                }
            }
        }

        private void inChanges()
        {
            ValueInt = ConvertValue(CurrentUnit, BaseUnit, ValueSlider);
        }

        /// <summary>
        /// Returns value unchanged when either unit is null or both have the same underlying
        /// integer; only the numbers are compared, not the enum types. Otherwise
        /// ConvertValueToSI.ConvertAnyToAny converts it. Callers swap the arguments to go either
        /// way.
        /// </summary>
        public long ConvertValue(Enum baseUnit, Enum targetUnit, long value)
        {
            if (baseUnit == null || targetUnit == null || Convert.ToInt32(baseUnit) == Convert.ToInt32(targetUnit))
                return value;
            else
                return ConvertValueToSI.ConvertAnyToAny(baseUnit, targetUnit, value);
        }

        private void refresh()
        {
            // Waits 10 ms on a pool thread, then posts the Refresh change to the application
            // dispatcher. Refresh climbs by 1 up to 1001, which then drops to 901, so it keeps
            // changing while staying bounded. Any exception, such as Application.Current being
            // null, is swallowed.
            ThreadPool.QueueUserWorkItem(b =>
            {
                try
                {
                    Thread.Sleep(10);
                    Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() => Refresh = (Refresh > 1000 ? Refresh - 100 : Refresh + 1)));
                }
                catch
                {
                }
            });
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected void onPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        private void NumericIntSliderControl_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // The wheel steps only while the slider element holds focus. A positive delta steps
            // up; any other delta steps down.
            if (UseMouseWheel && slider.IsFocused)
            {
                if (e.Delta > 0)
                    increment();
                else
                    decrement();
            }
        }

        private void NumericIntSliderControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if(e.Key == Key.Up || e.Key == Key.Right)
            {
                // Marked handled so the arrow key gets no further default handling. Up/Right does
                // what increment does, and Down/Left does what decrement does.
                e.Handled = true;
                long tempSliderValue = ValueSlider + 1;
                ValueSlider = ConvertValue(BaseUnit, CurrentUnit,
                        getCorrectValueInBaseUnits(tempSliderValue, false));
            }
            else if (e.Key == Key.Down || e.Key == Key.Left)
            {
                e.Handled = true;

                long tempSliderValue = ValueSlider - 1;
                ValueSlider = ConvertValue(BaseUnit, CurrentUnit,
                        getCorrectValueInBaseUnits(tempSliderValue, false));
            }
        }

        private void incrementBtnCommand()
        {
            increment();
        }

        private void incrementBtn_Click(object sender, RoutedEventArgs e)
        {
            increment();
        }

        private void increment()
        {
            // Steps one unit in CurrentUnit, then clamps in base units and converts back. For
            // example, with equal units and MaxValue 100, ValueSlider 100 becomes 101, is clamped
            // to 100 and stays 100.
            long secondValue = ValueSlider + 1;
            ValueSlider = ConvertValue(BaseUnit, CurrentUnit, 
                getCorrectValueInBaseUnits(secondValue, false));
        }

        private void decrementBtnCommand()
        {
            decrement();
        }

        private void decrementBtn_Click(object sender, RoutedEventArgs e)
        {
	        decrement();
        }

        private void decrement()
        {
            long secondValue = ValueSlider - 1;
            ValueSlider = ConvertValue(BaseUnit, CurrentUnit, 
                getCorrectValueInBaseUnits(secondValue, false));
        }

        /// <summary>
        /// Clamps to MinValue..MaxValue in BaseUnit, first converting from CurrentUnit when
        /// isValueInBaseUnit is false. Max is checked first, so if MinValue exceeds MaxValue,
        /// values above MaxValue give MaxValue and all others give MinValue.
        /// </summary>
        private long getCorrectValueInBaseUnits(long value, bool isValueInBaseUnit)
        {
            if (!isValueInBaseUnit)
                value = ConvertValue(CurrentUnit, BaseUnit, value);
            if (value <= MaxValue)
            {
                if (value >= MinValue)
                {
                    return value;
                }
                return MinValue;
            }
            return MaxValue;
        }

    }
}
