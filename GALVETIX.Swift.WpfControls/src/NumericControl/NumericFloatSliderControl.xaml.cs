/*
 * Provides a slider-style numeric input that keeps two synchronized values. ValueFloat is held in
 * BaseUnit, and the private ValueSlider is held in CurrentUnit. Property-changed callbacks convert
 * one into the other through ConvertValue, and the m_processController flag stops each conversion
 * from echoing back. Keys, the mouse wheel and the buttons change ValueSlider by a percent or
 * absolute step. Each step is clamped to MinValue..MaxValue in base units. Setting ValueFloat,
 * MinValue or MaxValue through their CLR setters also schedules a bump of Refresh on the
 * dispatcher.
 */
using GALVETIX.Common.Enums.UnitsMeasurement;
using GALVETIX.Swift.WpfControls.NumericControl;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;

namespace GALVETIX.Swift.WpfControls.NumericControl
{
    /// <summary>
    /// Interaction logic for NumericFloatSliderControl.xaml
    /// </summary>
    public partial class NumericFloatSliderControl : UserControl
    {
        public bool RangeLimitationHard
        {
            get { return (bool)GetValue(RangeLimitationHardProperty); }
            // Like the other CLR setters, this raises PropertyChanged only when set from code.
            // Bindings write the dependency property directly and skip this setter.
            set { SetValue(RangeLimitationHardProperty, value); onPropertyChanged("RangeLimitationHard"); }
        }

        public bool IsError
        {
            // There is no public setter, and only setIsError changes the value from inside the
            // class.
            get { return (bool)GetValue(IsErrorProperty); }
        }

        void setIsError(bool value)
        {
            SetValue(IsErrorProperty, value); onPropertyChanged("IsError");
        }

        public bool ShowUpDownButtons
        {
            get { return (bool)GetValue(ShowUpDownButtonsProperty); }
            set { SetValue(ShowUpDownButtonsProperty, value); onPropertyChanged("ShowUpDownButtons"); }
        }

        public bool UseMouseWheel
        {
            get { return (bool)GetValue(UseMouseWheelProperty); }
            set { SetValue(UseMouseWheelProperty, value); onPropertyChanged("UseMouseWheel"); }
        }

        /// <summary>
        /// Refresh value CommandParameter to set CanExecute
        /// </summary>
        public int Refresh
        {
            get { return (int)GetValue(RefreshProperty); }
            // Refresh has no logic of its own. The delayed increment in refresh() changes it so
            // that bindings to it re-evaluate.
            set { SetValue(RefreshProperty, value); onPropertyChanged("Refresh"); }

        }

        public string OutputFormat
        {
            get { return (string)GetValue(OutputFormatProperty); }
            set { SetValue(OutputFormatProperty, value); onPropertyChanged("OutputFormat"); }
        }

        public double DefaultValue
        {
            get { return (double)GetValue(DefaultValueProperty); }
            set { SetValue(DefaultValueProperty, value); onPropertyChanged("DefaultValue"); }
        }


        /// <summary>
        /// Holds the value in BaseUnit. The CLR setter also schedules refresh(), so the
        /// ValueSlider-to-ValueFloat sync in inChanges triggers a refresh as well.
        /// </summary>
        public double ValueFloat
        {
            get { return (double)GetValue(ValueFloatProperty); }
            set { SetValue(ValueFloatProperty, value); onPropertyChanged("ValueFloat"); refresh(); }
        }
        /// <summary>
        /// ValueSlider holds the same value in CurrentUnit, and its callback converts it back into
        /// ValueFloat.
        /// </summary>
        public static readonly DependencyProperty ValueSliderProperty =
DependencyProperty.Register("ValueSlider", typeof(double), typeof(NumericFloatSliderControl), new UIPropertyMetadata(new PropertyChangedCallback(onValueSliderChanged)));
        public static readonly DependencyProperty IsErrorProperty =
DependencyProperty.Register("IsError", typeof(bool), typeof(NumericFloatSliderControl));

        public static readonly DependencyProperty RangeLimitationHardProperty =
DependencyProperty.Register("RangeLimitationHard", typeof(bool), typeof(NumericFloatSliderControl), new UIPropertyMetadata(false));

        /// <summary>
        /// Binds two-way by default so that conversions from the slider side flow back to the bound
        /// source.
        /// </summary>
        public static readonly DependencyProperty ValueFloatProperty =
            DependencyProperty.Register("ValueFloat", typeof(double), typeof(NumericFloatSliderControl), new FrameworkPropertyMetadata(new PropertyChangedCallback(onValueFloatChanged)) { BindsTwoWayByDefault = true });
        public double MinValue
        {
            get { return (double)GetValue(MinValueProperty); }
            set { SetValue(MinValueProperty, value); onPropertyChanged("MinValue"); refresh(); }

        }
        /// <summary>
        /// MinValue and MaxValue default to 0 and 100 and are held in base units.
        /// getCorrectValueInBaseUnits and changeValue compare against them in those units.
        /// </summary>
        public static readonly DependencyProperty MinValueProperty =
            DependencyProperty.Register("MinValue", typeof(double), typeof(NumericFloatSliderControl), new FrameworkPropertyMetadata((double)0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        public double MaxValue
        {
            get { return (double)GetValue(MaxValueProperty); }
            set { SetValue(MaxValueProperty, value); onPropertyChanged("MaxValue"); refresh(); }

        }
        public static readonly DependencyProperty MaxValueProperty =
            DependencyProperty.Register("MaxValue", typeof(double), typeof(NumericFloatSliderControl), new FrameworkPropertyMetadata((double)100, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        /// <summary>
        /// "F6" is the standard fixed-point format with six decimal places.
        /// </summary>
        public static readonly DependencyProperty OutputFormatProperty =
            DependencyProperty.Register("OutputFormat", typeof(string), typeof(NumericFloatSliderControl), new UIPropertyMetadata("F6"));
        public static readonly DependencyProperty DefaultValueProperty =
            DependencyProperty.Register("DefaultValue", typeof(double), typeof(NumericFloatSliderControl), new FrameworkPropertyMetadata((double)0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        public static readonly DependencyProperty ShowUpDownButtonsProperty =
DependencyProperty.Register("ShowUpDownButtons", typeof(bool), typeof(NumericFloatSliderControl), new UIPropertyMetadata(true));
        private double ValueSlider
        {
            get { return (double)GetValue(ValueSliderProperty); }
            set { SetValue(ValueSliderProperty, value); onPropertyChanged("ValueSlider"); }

        }

        public static readonly DependencyProperty UseMouseWheelProperty =
DependencyProperty.Register("UseMouseWheel", typeof(bool), typeof(NumericFloatSliderControl), new UIPropertyMetadata(true));

        /// <summary>
        /// A value number, which sets increase/decrease operation regime.
        /// If IncreaseType == Percent, this parameter is a percent (1-100)
        /// If IncreaseType == Absolute, this parameter is the value to add per a tick (increase or decrease)
        /// </summary>
        public double IncreaseParameter
        {
            get { return (double)GetValue(IncreaseParameterProperty); }
            set { SetValue(IncreaseParameterProperty, value); onPropertyChanged("IncreaseParameter"); }
        }

        public Enum BaseUnit
        {
            get { return (Enum)GetValue(BaseUnitProperty); }
            set { SetValue(BaseUnitProperty, value); onPropertyChanged("BaseUnit"); }

        }
        public Enum CurrentUnit
        {
            get { return (Enum)GetValue(CurrentUnitProperty); }
            set { SetValue(CurrentUnitProperty, value); onPropertyChanged("CurrentUnit"); }

        }

        public IncreaseType IncreaseType
        {
            get { return (IncreaseType)GetValue(IncreaseTypeProperty); }
            set { SetValue(IncreaseTypeProperty, value); onPropertyChanged("IncreaseType"); }
        }
        public static readonly DependencyProperty BaseUnitProperty = DependencyProperty.Register("BaseUnit", typeof(Enum), typeof(NumericFloatSliderControl));
        public static readonly DependencyProperty CurrentUnitProperty = DependencyProperty.Register("CurrentUnit", typeof(Enum), typeof(NumericFloatSliderControl));
        public static readonly DependencyProperty RefreshProperty =
                    DependencyProperty.Register("Refresh", typeof(int), typeof(NumericFloatSliderControl), new UIPropertyMetadata(0));
        public static readonly DependencyProperty IncreaseParameterProperty =
            DependencyProperty.Register("IncreaseParameter", typeof(double), typeof(NumericFloatSliderControl), new FrameworkPropertyMetadata((double)1, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        /// <summary>
        /// Defaults to percent stepping, and IncreaseParameter defaults to 1, so each tick moves
        /// the value by 1% of the range.
        /// </summary>
        public static readonly DependencyProperty IncreaseTypeProperty = DependencyProperty.Register("IncreaseType", typeof(IncreaseType), typeof(NumericFloatSliderControl), new PropertyMetadata(IncreaseType.Percent));

        /// <summary>
        /// Set to false while one side is syncing the other, so the resulting change on the other
        /// property does not convert back again.
        /// </summary>
        bool m_processController = true;

        public NumericFloatSliderControl()
        {
            InitializeComponent();
            Loaded += NumericIntSliderControl_Loaded;
            MouseWheel += NumericFloatSliderControl_MouseWheel;
            PreviewKeyDown += NumericFloatSliderControl_PreviewKeyDown;
        }

        void NumericIntSliderControl_Loaded(object sender, RoutedEventArgs e)
        {
            // A zero ValueFloat is treated as unset and replaced by DefaultValue clamped to the
            // range. Example: DefaultValue 150 with range 0..100 gives 100, and DefaultValue -5
            // gives 0.
            if (ValueFloat == 0) ValueFloat = DefaultValue >= MinValue ? DefaultValue <= MaxValue ? DefaultValue : MaxValue : MinValue;
            // The slider side is seeded explicitly because ValueFloat may not change here, in
            // which case its callback does not run.
            ValueSlider = ConvertValue(BaseUnit, CurrentUnit, ValueFloat);

        }

        static void onValueFloatChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // The finally block restores the flag even if the conversion throws, so later changes
            // still synchronize.
            if (((NumericFloatSliderControl)d).m_processController)
            {
                try
                {
                    ((NumericFloatSliderControl)d).m_processController = false;
                    ((NumericFloatSliderControl)d).outChanges();
                }
                finally
                {
                    ((NumericFloatSliderControl)d).m_processController = true;
                }
            }
        }
        void outChanges()
        {
            // Converts the base-unit value into the current unit for display.
            ValueSlider = ConvertValue(BaseUnit, CurrentUnit, ValueFloat);
        }
        static void onValueSliderChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (((NumericFloatSliderControl)d).m_processController)
            {
                try
                {
                    ((NumericFloatSliderControl)d).m_processController = false;
                    ((NumericFloatSliderControl)d).inChanges();
                }
                finally
                {
                    ((NumericFloatSliderControl)d).m_processController = true;
                }
            }
        }
        void inChanges()
        {
            // Converts the display value back into base units. The guard is already off at this
            // point, so the resulting ValueFloat change does not reach outChanges.
            ValueFloat = ConvertValue(CurrentUnit, BaseUnit, ValueSlider);
        }

        public double ConvertValue(Enum baseUnit, Enum targetUnit, double value)
        {
            // Null units or units with equal underlying integer values skip conversion. Only the
            // numeric values are compared, not the enum types.
            if (baseUnit == null || targetUnit == null || Convert.ToInt32(baseUnit) == Convert.ToInt32(targetUnit)) return value;
            return ConvertValueToSI.ConvertAnyToAny(baseUnit, targetUnit, value) ;
        }
        void refresh()
        {
            // The work item waits 10 ms on a pool thread and then marshals the Refresh update to
            // the UI dispatcher. An exception on the pool thread is swallowed.
            ThreadPool.QueueUserWorkItem(b =>
            {
                try
                {
                    Thread.Sleep(10);

                    Application.Current.Dispatcher.BeginInvoke(
                        DispatcherPriority.Normal
                        ,
                        new Action(() =>
                        {
                            // Refresh counts up by one and drops by 100 once it exceeds 1000, so
                            // it stays bounded while still changing on every call.
                            Refresh = Refresh > 1000 ? Refresh - 100 : Refresh + 1;
                        })
                        );
                }
                catch { }
            });
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected void onPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        private void NumericFloatSliderControl_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // The wheel adjusts the value only while the control itself has focus. The sign of
            // Delta chooses the direction.
            if (UseMouseWheel && IsFocused)
            {
                ValueSlider = (e.Delta > 0) ? changeValue(ValueSlider,true ) : changeValue(ValueSlider, false);
            }
        }
        private void NumericFloatSliderControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Up and Right increase the value, and Down and Left decrease it. The key is marked
            // handled so child elements do not also process it.
            if (e.Key == Key.Up || e.Key == Key.Right)
            {
                e.Handled = true;
                ValueSlider = changeValue(ValueSlider, true);
            }
            else if (e.Key == Key.Down || e.Key == Key.Left)
            {
                e.Handled = true;
                ValueSlider = changeValue(ValueSlider, false);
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
            ValueSlider = changeValue(ValueSlider, true);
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
            ValueSlider = changeValue(ValueSlider, false);

        }
        /// <summary>
        /// Takes and returns a value in CurrentUnit. The stepped result is converted to base units,
        /// clamped, and converted back. An unrecognized IncreaseType returns the value unchanged.
        /// </summary>
        private double changeValue(double value, bool isIncrease = true)
        {
            switch (IncreaseType)
            {
                case IncreaseType.Percent:
                    // The step is IncreaseParameter percent of the range converted to the current
                    // unit. A parameter above 100 is replaced by 10. Example: range 0..200 with
                    // parameter 5 gives a step of 200/100*5 = 10, so 50 becomes 60.
                    double valPercent = value + (isIncrease ? 1 : -1) * (ConvertValue(BaseUnit, CurrentUnit, MaxValue) - ConvertValue(BaseUnit, CurrentUnit, MinValue)) / 100 * (IncreaseParameter > 100 ? 10 : IncreaseParameter);
                    return ConvertValue(BaseUnit, CurrentUnit, getCorrectValueInBaseUnits(valPercent, false));
                case IncreaseType.Absolute:
                    // In absolute mode, IncreaseParameter is added in the current unit without
                    // conversion.
                    double valAbsolute = value + (isIncrease ? 1 : -1) * IncreaseParameter;
                    return ConvertValue(BaseUnit, CurrentUnit, getCorrectValueInBaseUnits( valAbsolute, false ));
            }

            return value;
        }
        /// <summary>
        /// With isValueInBaseUnit false, the value is first converted from CurrentUnit to BaseUnit
        /// so that it can be compared with MinValue and MaxValue, and it is returned in base units.
        /// Example: range 0..100 and input 104 gives 100.
        /// </summary>
        private double getCorrectValueInBaseUnits(double value, bool isValueInBaseUnit)
        {
            if (!isValueInBaseUnit) value = ConvertValue(CurrentUnit, BaseUnit, value);
            if (value > MaxValue)
            {
                return MaxValue;
            }
            else if (value < MinValue)
            {
                return MinValue;
            }
            return value;

        }
    }

    /// <summary>
    /// A multi-value converter that displays a base-unit double in the control's current unit. It
    /// expects the control at values[0] and the value at values[1].
    /// </summary>
    public class ScreenConverterDouble : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            NumericFloatSliderControl controller = ((NumericFloatSliderControl)values[0]);
            return controller.ConvertValue(controller.BaseUnit, controller.CurrentUnit, (double)values[1]);
    }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            return null;
        }
    }

}
