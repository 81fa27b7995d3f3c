/*
 * Provides a WPF user control that edits one DateTime as text shaped by a format string, and keeps
 * the text, ValueDateTime and the parts Day through Second in step. Typed text goes through
 * onDatetimeTextChanged, which reverts text with the wrong separators, accepts text that parses
 * within MinDate and MaxDate, and repairs the rest in slightBiasCheck. Arrow keys and the wheel
 * step the field at the caret through stringValueCorrector and getStringToChange, and moving to
 * another field or leaving the control normalizes the text. All paths share Mask, the last
 * accepted text and two guard flags, which the Loaded handler sets up first.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Text.RegularExpressions;
using System.ComponentModel;
using GALVETIX.Common.Helpers;
using GALVETIX.Common;

namespace GALVETIX.Swift.WpfControls.DatetimeControl
{
    public partial class DatetimeControl : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Culture for parsing when FormatString came from culture patterns, read from Base on
        /// every access. Every ToString(FormatString) call in this class has no format provider, so
        /// it formats with the thread culture. That is why a caller's own format is parsed with the
        /// thread culture, and only culture-built patterns use this property.
        /// </summary>
        private CultureInfo CurrentCulture => Base.CurrentCulture;

        #region Public Properties

        #region Changeable Properties

        /// <summary>
        /// Text shown in the control, kept in a dependency property so a binding can target it. Its
        /// change callback validates each new text, but only while m_processManager is true. The
        /// handlers in this class clear that flag before they write here, so their own writes are
        /// not validated a second time.
        /// </summary>
        private string DatetimeText
        {
            get { return (string)GetValue(DatetimeTextProperty); }
            set
            {
                SetValue(DatetimeTextProperty, value);
                // PropertyChanged is raised only when a value passes through this setter. A
                // binding or animation that writes the dependency property directly calls only the
                // registered change callback. This holds for every wrapper in this region.
                onPropertyChanged("DatetimeText");
            }
        }

        // Using a DependencyProperty as the backing store for DatetimeText.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty DatetimeTextProperty =
            DependencyProperty.Register("DatetimeText", typeof(string), typeof(DatetimeControl), new UIPropertyMetadata(onDatetimeTextChanged));

        /// <summary>
        /// The edited value. When it is set from outside while m_processManager is true,
        /// onDateTimeChanged rewrites the text to match. The handlers here set it with the flag
        /// cleared, after they have already written the matching text.
        /// </summary>
        public DateTime ValueDateTime
        {
            get { return (DateTime)GetValue(ValueDateTimeProperty); }
            set
            {
                SetValue(ValueDateTimeProperty, value);
                onPropertyChanged("ValueDateTime");
            }
        }

        // Using a DependencyProperty as the backing store for ValueDateTime.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty ValueDateTimeProperty =
            DependencyProperty.Register("ValueDateTime", typeof(DateTime), typeof(DatetimeControl), new UIPropertyMetadata(onDateTimeChanged));

        /// <summary>
        /// Format used for both formatting and parsing. The default empty string, and any string
        /// that fails the round-trip test in the Loaded handler, is replaced there by a culture
        /// pattern chosen by FormatType. The property has no change callback, so Mask and the text
        /// follow a later change only when some path calls setLocalParams or formats the value
        /// again.
        /// </summary>
        public string FormatString
        {
            get { return (string)GetValue(FormatStringProperty); }
            set
            {
                SetValue(FormatStringProperty, value);
                onPropertyChanged("FormatString");
            }
        }

        // Using a DependencyProperty as the backing store for FormatString.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty FormatStringProperty =
            DependencyProperty.Register("FormatString", typeof(string), typeof(DatetimeControl), new UIPropertyMetadata(string.Empty));

        /// <summary>
        /// True when FormatString came from the culture. Parsing then uses CurrentCulture;
        /// otherwise it uses the thread culture, which the text is formatted with.
        /// </summary>
        private bool IsFormatStringSystem
        {
            get { return (bool)GetValue(IsFormatStringSystemProperty); }
            set
            {
                SetValue(IsFormatStringSystemProperty, value);
                onPropertyChanged("IsFormatStringSystem");
            }
        }

        // Using a DependencyProperty as the backing store for IsFormatStringSystem.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty IsFormatStringSystemProperty =
            DependencyProperty.Register("IsFormatStringSystem", typeof(bool), typeof(DatetimeControl), new PropertyMetadata(false));

        /// <summary>
        /// Inclusive lower bound. isStringCorrectDateTime checks it for typed text, and the
        /// stepping and focus paths apply it through isDatetimeBoundariesLieWithin. Its default of
        /// DateTime.MinValue lets every value pass.
        /// </summary>
        public DateTime MinDate
        {
            get { return (DateTime)GetValue(MinDateProperty); }
            set
            {
                SetValue(MinDateProperty, value);
                onPropertyChanged("MinDate");
            }
        }

        // Using a DependencyProperty as the backing store for MinDate.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty MinDateProperty =
            DependencyProperty.Register("MinDate", typeof(DateTime), typeof(DatetimeControl), new PropertyMetadata(DateTime.MinValue));

        /// <summary>
        /// Inclusive upper bound, used in the same places as MinDate. Its default of
        /// DateTime.MaxValue lets every value pass.
        /// </summary>
        public DateTime MaxDate
        {
            get { return (DateTime)GetValue(MaxDateProperty); }
            set
            {
                SetValue(MaxDateProperty, value);
                onPropertyChanged("MaxDate");
            }
        }

        // Using a DependencyProperty as the backing store for MaxDate.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty MaxDateProperty =
            DependencyProperty.Register("MaxDate", typeof(DateTime), typeof(DatetimeControl), new PropertyMetadata(DateTime.MaxValue));

        /// <summary>
        /// Pivot that getYearWithBoundary uses for one- and two-character years: a year below it
        /// maps into the 2000s, any other into the 1900s. The registration gives no default, so it
        /// reads 0 until the constructor sets it to the current year minus 1990. With a boundary of
        /// 35, for example, 34 becomes 2034 and 35 becomes 1935.
        /// </summary>
        public int Y2KBoundary
        {
            get { return (int)GetValue(Y2KBoundaryProperty); }
            set
            {
                SetValue(Y2KBoundaryProperty, value);
                onPropertyChanged("Y2KBoundary");
            }
        }

        // Using a DependencyProperty as the backing store for Y2KBoundary.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty Y2KBoundaryProperty =
            DependencyProperty.Register("Y2KBoundary", typeof(int), typeof(DatetimeControl));

        /// <summary>
        /// Result of the last bound check made by stringValueCorrector or a stepping handler.
        /// isDatetimeBoundariesLieWithin returns true whenever it may move the value. This flag
        /// therefore turns false only when ShouldFitYearBoundaries is false and the value lies
        /// outside MinDate..MaxDate.
        /// </summary>
        public bool IsYearInBoundaries
        {
            get { return (bool)GetValue(IsYearInBoundariesProperty); }
            set
            {
                SetValue(IsYearInBoundariesProperty, value);
                onPropertyChanged("IsYearInBoundaries");
            }
        }

        // Using a DependencyProperty as the backing store for IsYearInBoundaries.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty IsYearInBoundariesProperty =
            DependencyProperty.Register("IsYearInBoundaries", typeof(bool), typeof(DatetimeControl), new PropertyMetadata(true));

        /// <summary>
        /// Passed as the fit switch to isDatetimeBoundariesLieWithin by the corrector and stepping
        /// paths. When true, an out-of-range value is replaced by the fitted one. When false, the
        /// value is kept and IsYearInBoundaries reports the miss. The Loaded handler relies on the
        /// default argument and always fits.
        /// </summary>
        public bool ShouldFitYearBoundaries
        {
            get { return (bool)GetValue(ShouldFitYearBoundariesProperty); }
            set
            {
                SetValue(ShouldFitYearBoundariesProperty, value);
                onPropertyChanged("ShouldFitYearBoundaries");
            }
        }

        // Using a DependencyProperty as the backing store for ShouldFitYearBoundaries.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty ShouldFitYearBoundariesProperty =
            DependencyProperty.Register("ShouldFitYearBoundaries", typeof(bool), typeof(DatetimeControl), new PropertyMetadata(true));

        /// <summary>
        /// Any object can be stored here, but only a Button gets its Click wired to the calendar
        /// toggle. The wiring happens only in the Loaded handler, so a button assigned after
        /// loading is wired at the next Loaded event.
        /// </summary>
        public object CalendarButton
        {
            get { return GetValue(CalendarButtonProperty); }
            set
            {
                SetValue(CalendarButtonProperty, value);
                onPropertyChanged("CalendarButton");
            }
        }

        // Using a DependencyProperty as the backing store for CalendarButton.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty CalendarButtonProperty =
            DependencyProperty.Register("CalendarButton", typeof(object), typeof(DatetimeControl));

        /// <summary>
        /// When true, which is the default, turning the wheel over the focused text box steps the
        /// field under the caret in the same way as the arrow keys.
        /// </summary>
        public bool UseMouseWheel
        {
            get { return (bool)GetValue(UseMouseWheelProperty); }
            set
            {
                SetValue(UseMouseWheelProperty, value);
                onPropertyChanged("UseMouseWheel");
            }
        }

        public static readonly DependencyProperty UseMouseWheelProperty =
            DependencyProperty.Register("UseMouseWheel", typeof(bool), typeof(DatetimeControl), new PropertyMetadata(true));

        /// <summary>
        /// Chooses the culture pattern that setFormatString builds when FormatString is empty or
        /// fails validation. It has no effect when the caller's FormatString is accepted.
        /// </summary>
        public EnumDateFormatType FormatType
        {
            get { return (EnumDateFormatType)GetValue(FormatTypeProperty); }
            set
            {
                SetValue(FormatTypeProperty, value);
                onPropertyChanged("FormatType");
            }
        }

        /// <summary>
        /// With the default CustomFormatString, setFormatString produces the short date pattern
        /// plus the long time pattern, the same result as SystemDateTimeWithSec.
        /// </summary>
        public static readonly DependencyProperty FormatTypeProperty =
            DependencyProperty.Register("FormatType", typeof(EnumDateFormatType), typeof(DatetimeControl), new PropertyMetadata(EnumDateFormatType.CustomFormatString));

        #endregion

        #region Only Read Properties

        /// <summary>
        /// Parts of the last accepted text. setLocalParams writes them, and slightBiasCheck uses
        /// them as starting values for fields it cannot read from typed text. Day, Month and Year
        /// start at 1, which keeps them valid DateTime arguments before setLocalParams first runs.
        /// </summary>
        public int Day { get; set; } = 1;
        public int Month { get; set; } = 1;
        public int Year { get; set; } = 1;
        public int Hour { get; set; }
        public int Minute { get; set; }
        public int Second { get; set; }
        /// <summary>
        /// Separator characters of the format, in order, as setLocalParams leaves them after it
        /// formats a default DateTime and removes digits, designators and month abbreviations. For
        /// "HH:mm:ss" the mask is "::", and for "dd.MM.yyyy HH:mm:ss" it is dot, dot, space, colon,
        /// colon. Every field walk in this class splits the format and the text at these characters
        /// in turn.
        /// </summary>
        public string Mask { get; set; }

        #endregion        

        #endregion

        #region Comands

        /// <summary>
        /// Commands for bindings inside the control. TextChangedCmd, SelectionChangedCmd and
        /// PreviewKeyDownCmd cast their parameter to TextBox, so they must receive the text box
        /// itself. PreviewKeyUpCmd ignores its parameter.
        /// </summary>
        public System.Windows.Input.ICommand TextChangedCmd { get; set; }
        public System.Windows.Input.ICommand SelectionChangedCmd { get; set; }
        public System.Windows.Input.ICommand PreviewKeyDownCmd { get; set; }
        public System.Windows.Input.ICommand PreviewKeyUpCmd { get; set; }

        #endregion

        #region Changeable Local Properties

        /// <summary>
        /// Re-entry guard for the selection and arrow handlers. It is false while one of them
        /// rewrites the text or moves the selection, so the selection change they cause is ignored.
        /// Their finally blocks set it back to true.
        /// </summary>
        private bool m_recursiveSelStSettingController = true;
        /// <summary>
        /// While this is false, the change callbacks for DatetimeText and ValueDateTime do nothing.
        /// The constructor sets it false at its end and the Loaded handler sets it true again. Each
        /// handler that writes text or value clears it first and restores it in a finally block.
        /// </summary>
        private bool m_processManager = true;        
        
        /// <summary>
        /// This text must keep the shape of FormatString. slightBiasCheck cuts it at every Mask
        /// character for per-field fallbacks, and stringValueCorrector parses it to seed its
        /// components.
        /// </summary>
        private string m_lastCorrectString; // string to show when inputText was exchanged by wrongString
        /// <summary>
        /// isFieldLeft compares this count with a fresh one to notice that the caret has crossed a
        /// separator into another field.
        /// </summary>
        private int m_leftMaskElemNum; // number of overtyped mask fields by caret

        # endregion
        
        # region Overtype Options

        /// <summary>
        /// Assumed state of the text box's insert/overtype toggle. EditingCommands.ToggleInsert
        /// only flips the state, so this flag is its only record. Every toggle must go through
        /// setOvertypeMode, or the two fall out of step.
        /// </summary>
        private bool m_isOvertypeSet = false;

        #endregion

        /// <summary>
        /// Last value from a key-driven Up step whose year was at least 2. A key-driven step that
        /// ends with a year below 2 falls back to it. The Down key handler also uses it when
        /// parsing fails.
        /// </summary>
        DateTime m_lastSuccessBzz = DateTime.Now; // for using in bzz-cases if it is necessary       
        /// <summary>
        /// Re-entry guard for the calendar button. It is false while a click opens or closes the
        /// drop-down.
        /// </summary>
        private bool m_dPickerBlock = true;  

        public event PropertyChangedEventHandler PropertyChanged;

        protected void onPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Creates the commands, hooks the events and turns overtype on. It then clears
        /// m_processManager, so values applied before Loaded are stored without running the text
        /// and value callbacks, which need Mask and FormatString from the Loaded handler.
        /// </summary>
        public DatetimeControl()
        {
            this.InitializeComponent();                     
            // With the current year minus 1990 as the pivot, two-digit years below that number
            // read as 2000s and the rest as 1900s.
            this.Y2KBoundary = DateTime.Now.Year - 1990;

            TextChangedCmd = new WpfCommands.SimpleCommandWithParameter(doTextChangedCmd);
            SelectionChangedCmd = new WpfCommands.SimpleCommandWithParameter(doSelectionChangedCmd);
            PreviewKeyDownCmd = new WpfCommands.SimpleCommandWithParameter(doPreviewKeyDownCmd);
            PreviewKeyUpCmd = new WpfCommands.SimpleCommandWithParameter(doPreviewKeyUpCmd);

            this.Loaded += DatetimeCntrol_Loaded;
            this.LostFocus += new RoutedEventHandler(DatetimeCntrol_LostFocus);
            this.PreviewKeyDown += DatetimeCntrol_PreviewKeyDown;
            this.MouseWheel += new MouseWheelEventHandler(DatetimeControl_MouseWheel);
            // m_isOvertypeSet starts false, so this call always executes the toggle on mainTBox
            // and records the new state.
            this.setOvertypeMode(true);
            this.m_processManager = false;
            // Bindings inside the control that have no explicit source resolve against the
            // control's own properties. Bindings that a parent sets on this control without a
            // source also resolve against the control, not against the parent's data.
            DataContext = this;
        }

        #region Control Events

        /// <summary>
        /// Settles the format and the initial text in a fixed order. It validates FormatString,
        /// falls back to a culture pattern, fits ValueDateTime into MinDate..MaxDate and writes
        /// text and value while m_processManager is still false. Only then does it enable
        /// processing and build Mask and the parts. An exception is logged and leaves whatever
        /// state had been reached.
        /// </summary>
        private void DatetimeCntrol_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                bool isFormatStringValid = false;

                if (!string.IsNullOrWhiteSpace(FormatString))
                {
                    bool isCurrentQuizFormat = false;
                    try
                    {
                        var currentTime = DateTime.Now;
                        // A format counts as valid when the current time, formatted with it,
                        // converts back through ConvertHelper to something other than
                        // DateTime.MinValue. A throw from either step counts as invalid.
                        var convertedToStringDtFormat = ConvertHelper.ConvertToDateWithSpecialFormat(currentTime.ToString(FormatString), FormatString, DateTime.MinValue);
                        if (convertedToStringDtFormat != DateTime.MinValue)
                        {
                            isCurrentQuizFormat = true;
                        }
                    }
                    catch
                    {
                        isCurrentQuizFormat = false;
                    }
                    if (isCurrentQuizFormat)
                    {
                        isFormatStringValid = true;
                    }
                }
                // IsFormatStringSystem also selects the parsing culture everywhere else:
                // CurrentCulture for a culture pattern, the thread culture for a caller's own
                // format.
                IsFormatStringSystem = !isFormatStringValid;
                // setFormatString overwrites FormatString, and the text is formatted with the new
                // value below.
                if (IsFormatStringSystem)
                {
                    setFormatString();
                }

                DateTime correctDateTime = DateTime.Now;
                // The boolean result is ignored. With the default argument allowing a fit,
                // correctDateTime receives either ValueDateTime unchanged or its fitted value.
                isDatetimeBoundariesLieWithin(ValueDateTime, MinDate, MaxDate, out correctDateTime);
                // These two writes happen while m_processManager is still false, so neither change
                // callback validates or formats them again.
                DatetimeText = correctDateTime.ToString(FormatString);
                ValueDateTime = correctDateTime;

                m_lastCorrectString = DatetimeText;
                // Processing is enabled only after the text exists and before setLocalParams, so
                // later edits start from a complete state.
                m_processManager = true;

                // Builds Mask and Day through Second from the text just written. Every other path
                // depends on Mask being set here.
                setLocalParams(m_lastCorrectString, FormatString);

                // Records how many separators lie left of the caret, as the baseline for the first
                // isFieldLeft comparison.
                setLeftMaskNums(((DatetimeControl)sender).mainTBox);

                if (CalendarButton != null)
                {
                    var btn = CalendarButton as Button;
                    if (btn != null)
                    {
                        // Removing before adding keeps a single subscription when Loaded fires
                        // again, which WPF does each time the control re-enters a visual tree.
                        btn.Click -= DatetimeCntrolBtn_Click;
                        btn.Click += DatetimeCntrolBtn_Click;
                    }
                }
            }
            catch(Exception eXC)
            {
                // The exception is only logged. The handler does not rethrow, so a failed load
                // leaves the control partly set up.
                Base.Logger.WriteLog(eXC);                                
            }                        
        }

        /// <summary>
        /// Builds FormatString from CurrentCulture's patterns according to FormatType.
        /// CustomFormatString, SystemDateTimeWithSec and unknown values all give the short date
        /// pattern plus the long time pattern. SystemDateTime uses the short time pattern, and the
        /// two time-only values drop the date. The only caller runs it when IsFormatStringSystem is
        /// true, so later parsing uses the same culture.
        /// </summary>
        private void setFormatString()
        {
            string cusFS;

            switch (FormatType)
            {
                case EnumDateFormatType.CustomFormatString:
                    cusFS = CurrentCulture.DateTimeFormat.ShortDatePattern + " " + CurrentCulture.DateTimeFormat.LongTimePattern;
                    break;
                case EnumDateFormatType.SystemDateTime:
                    cusFS = CurrentCulture.DateTimeFormat.ShortDatePattern + " " + CurrentCulture.DateTimeFormat.ShortTimePattern;
                    break;
                case EnumDateFormatType.SystemDateTimeWithSec:
                    cusFS = CurrentCulture.DateTimeFormat.ShortDatePattern + " " + CurrentCulture.DateTimeFormat.LongTimePattern;
                    break;
                case EnumDateFormatType.SystemDateOnly:
                    cusFS = CurrentCulture.DateTimeFormat.ShortDatePattern;
                    break;
                case EnumDateFormatType.SystemTimeOnlyLong:
                    cusFS = CurrentCulture.DateTimeFormat.LongTimePattern;
                    break;
                case EnumDateFormatType.SystemTimeOnlyShort:
                    cusFS = CurrentCulture.DateTimeFormat.ShortTimePattern;
                    break;
                default:
                    cusFS = CurrentCulture.DateTimeFormat.ShortDatePattern + " " + CurrentCulture.DateTimeFormat.LongTimePattern;
                    break;
            }            

            FormatString = cusFS;
        }

        /// <summary>
        /// Static callback for DatetimeText. It forwards mainTBox rather than e.NewValue, so the
        /// instance method validates whatever the text box currently shows.
        /// </summary>
        private static void onDatetimeTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var objInstance = (DatetimeControl)d;
            objInstance.onDatetimeTextChanged(objInstance.mainTBox);
        }

        /// <summary>
        /// Command entry point for text changes. The parameter must be the TextBox, because the
        /// method casts it.
        /// </summary>
        private void doTextChangedCmd(object param)
        {
            onDatetimeTextChanged(param);
        }

        /// <summary>
        /// Validates new text in three tiers. Text whose separators differ from the format is
        /// replaced by m_lastCorrectString. Text that parses exactly and lies within
        /// MinDate..MaxDate is accepted. Anything else is repaired by slightBiasCheck.
        /// m_processManager is cleared while this runs, so the writes to DatetimeText and
        /// ValueDateTime do not call back into this method.
        /// </summary>
        private void onDatetimeTextChanged(object d)
        {
            if (m_processManager)
            {
                try
                {
                    m_processManager = false;

                    var textBox = (TextBox)d;
                    // The selection is saved before any rewrite and restored at the end, so the
                    // caret stays where the user was typing even when the text is replaced.
                    int origSelSt = textBox.SelectionStart, origSelLeng = textBox.SelectionLength;
                    string gottenMask = string.Empty;

                    // Only the separators are compared here. For format "HH:mm:ss", text
                    // "10:30.45" leaves ":." after digits are removed while the format leaves
                    // "::", so the text is reverted.
                    if (!isStringValidDatetime(textBox.Text, FormatString, out gottenMask))
                    {
                        DatetimeText = m_lastCorrectString;
                        textBox.Text = m_lastCorrectString;                        
                    }
                    else if (isStringCorrectDateTime(textBox.Text, FormatString))
                    {                        
                        // The value is parsed with the same culture rule as everywhere else:
                        // CurrentCulture for a culture pattern, the thread culture for a custom one.
                        ValueDateTime = DateTime.ParseExact(textBox.Text, FormatString, IsFormatStringSystem ? CurrentCulture : CultureInfo.CurrentCulture);
                        DatetimeText = textBox.Text;
                        // The accepted text becomes the new fallback, and setLocalParams refreshes
                        // the parts from it.
                        m_lastCorrectString = textBox.Text;
                        setLocalParams(textBox.Text, FormatString);
                    }

                    else
                    {
                        string correctString;
                        DateTime correctDateTime;
                        // slightBiasCheck returns a rebuilt text and a value. The box shows the
                        // rebuilt text, while the stored fallback is the value formatted again, so
                        // the two can differ in padding until the next accepted edit.
                        slightBiasCheck(textBox.Text, FormatString, Mask, out correctString, out correctDateTime);

                        DatetimeText = correctString;
                        textBox.Text = correctString;
                        ValueDateTime = correctDateTime;

                        // The parts are read from the reformatted value, not from correctString,
                        // so they match ValueDateTime.
                        setLocalParams(correctDateTime.ToString(FormatString), FormatString);
                        m_lastCorrectString = correctDateTime.ToString(FormatString);
                    }

                    // Restoring the selection also applies after a revert or repair that changed
                    // the text length.
                    textBox.SelectionStart = origSelSt;
                    textBox.SelectionLength = origSelLeng;
                }
                finally
                {
                    // The flag is restored even when parsing throws, so later edits are still
                    // processed.
                    m_processManager = true;
                }

            }


        }
                
        /// <summary>
        /// Static callback for ValueDateTime. It passes mainTBox and the new value to the instance
        /// method.
        /// </summary>
        private static void onDateTimeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var objInstance = (DatetimeControl)d;
            objInstance.onDateTimeChanged(objInstance.mainTBox, e.NewValue);
        }

        /// <summary>
        /// Formats a value set from outside into the text and makes it the new fallback. Day
        /// through Second are not refreshed here; the other paths refresh them through
        /// setLocalParams.
        /// </summary>
        private void onDateTimeChanged(object d, object newValue)
        {
            if (m_processManager)
            {
                try
                {
                    m_processManager = false;

                    var textBox = (TextBox)d;

                    // The value is formatted with FormatString and the thread culture, and the
                    // same string is written to the property, the box and the fallback.
                    DatetimeText = ((DateTime)newValue).ToString(FormatString);
                    textBox.Text = DatetimeText;
                    m_lastCorrectString = DatetimeText;
                }
                finally
                {
                    m_processManager = true;
                }
            }
        }

        #endregion

        /// <summary>
        /// Checks that text has the same separator skeleton as the format. It formats a default
        /// DateTime with the format, removes the same set of strings from that result and from the
        /// text, and passes the text when both remainders are identical. The format's remainder is
        /// returned through txtMask.
        /// </summary>
        private bool isStringValidDatetime(string text, string formatString, out string txtMask)
        {
            string newPattern = FormatString;
            DateTime dt = new DateTime();
            string inputString = string.Empty;

            // A default DateTime shows every numeric field as digits, so after the removals only
            // separators and literal text are left of the format.
            dt = new DateTime();
            newPattern = dt.ToString(formatString);

            inputString = text;

            List<string> possEls = new List<string>();
            DateTime newDt = new DateTime(1212, 1, 11, 11, 11, 11);
            // "tt" yields the designator, while a single "t" is the standard short-time format, so
            // whole short-time strings for one morning and one afternoon time are also added.
            possEls.Add(newDt.ToString("tt"));
            possEls.Add(newDt.ToString("t"));
            newDt = new DateTime(1212, 1, 11, 14, 14, 14);
            possEls.Add(newDt.ToString("tt"));
            possEls.Add(newDt.ToString("t"));
            // Each month abbreviation is added whole, then each of its letters once. Any letter
            // that occurs in some abbreviation is therefore removed from the text as well.
            for (int x = 1; x <= 12; x++)
            {
                newDt = new DateTime(1212, x, 11);
                possEls.Add(newDt.ToString("MMM"));
                foreach (char c in newDt.ToString("MMM").ToCharArray())
                {
                    if (!possEls.Contains(c.ToString()))
                    {
                        possEls.Add(c.ToString());
                    }
                }
            }

            // The ten digits come last, so every numeric field disappears entirely from both
            // strings.
            for (int j = 0; j < 10; j++)
            {
                possEls.Add(string.Format("{0}", j));
            }

            // Each entry is applied as a regular expression to both strings, and every match is
            // removed.
            foreach (string por in possEls)
            {
                Regex reg = new Regex(por);
                inputString = reg.Replace(inputString, "");
                newPattern = reg.Replace(newPattern, "");
            }

            txtMask = newPattern;
            // The result depends only on separators. "10:30:45" and "1:2:3" both leave "::" and
            // pass; range and shape are judged later by isStringCorrectDateTime.
            return newPattern == inputString;
        }

        /// <summary>
        /// True only when the text parses exactly with FormatString, using CurrentCulture or the
        /// thread culture according to IsFormatStringSystem, and the result lies within
        /// MinDate..MaxDate.
        /// </summary>
        private bool isStringCorrectDateTime(string text, string formatString)
        {
            DateTime tryDate;
            tryDate = new DateTime();

            if (!DateTime.TryParseExact(text, formatString, IsFormatStringSystem ? CurrentCulture : CultureInfo.CurrentCulture, DateTimeStyles.None, out tryDate))
            {
                return false;
            }
            // The preceding TryParseExact already succeeded with the same arguments, so this parse
            // cannot throw.
            var newDt = DateTime.ParseExact(text, formatString, IsFormatStringSystem ? CurrentCulture : CultureInfo.CurrentCulture);
            // Only values strictly outside the bounds fail, so MinDate and MaxDate themselves are
            // accepted.
            if (DateTime.Compare(MinDate, newDt) > 0 || DateTime.Compare(newDt, MaxDate) > 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Repairs text that has the right separators but does not parse or lies out of range. It
        /// cuts the format, the text and the last accepted text at each Mask character, reads each
        /// field into a component and writes the digits into a copy of the format in place of the
        /// token. Components still out of range take numbers from the last accepted text, and the
        /// day is pulled into its month. The final field is handled the same way, and leftover
        /// token letters are then removed.
        /// </summary>
        private void slightBiasCheck(string inputText, string formatString, string mask, out string correctString, out DateTime correctDatetime)
        {            
            // The last accepted text is cut in step with the input, so each field of it lines up
            // with the typed field at the same position.
            string lastSuccessText = m_lastCorrectString;
            correctDatetime = new DateTime();

            Regex reg = new Regex("mamamilaramu");
            // correctString starts as the format itself, and each recognised token is replaced as
            // its field is visited. For format "HH:mm:ss" and a typed hour field "9", the copy
            // becomes "9:mm:ss" after the first field.
            correctString = formatString;

            // dates
            string normalFS = formatString;
            string normalText = inputText;

            string subStrFs, subStrInput, subStrLastSucc;
            bool isMonthPart = false;

            // Components start from the parts of the last accepted text, so a field the walk never
            // reaches keeps its previous value in the built DateTime.
            int newDay = Day, newMonth = Month, newYear = Year, newHour = Hour, newMin = Minute, newSec = Second;

            // Format tokens the walk recognises. A field matches only when its whole format text
            // equals one of them, so a field that has literal text next to its token is not read.
            List<string> possEls = new List<string>();            
            possEls.Add("d");
            possEls.Add("dd");
            possEls.Add("M");
            possEls.Add("MM");
            possEls.Add("MMM");
            possEls.Add("y");
            possEls.Add("yy");
            possEls.Add("yyy");
            possEls.Add("yyyy");
            possEls.Add("h");
            possEls.Add("hh");
            possEls.Add("H");
            possEls.Add("HH");
            possEls.Add("m");
            possEls.Add("mm");
            possEls.Add("s");
            possEls.Add("ss");
            possEls.Add("t");
            possEls.Add("tt");


            // Thread-culture abbreviations in month order, so a name found at index i means month
            // i+1.
            List<string> monthsInYear = new List<string>();
            DateTime dt;
            for (int iter = 1; iter <= 12; iter++)
            {
                dt = new DateTime(1212, iter, 11);
                monthsInYear.Add(dt.ToString("MMM"));
            }

            // For each separator present in both remaining strings, the part before it is one
            // field, and the remaining strings keep only what follows the separator.
            foreach (char maskEl in mask)
            {
                if (normalFS.IndexOf(maskEl) >= 0 && normalText.IndexOf(maskEl) >= 0)
                {
                    subStrFs = normalFS.Substring(0, normalFS.IndexOf(maskEl));
                    normalFS = normalFS.Substring(normalFS.IndexOf(maskEl) + 1);

                    subStrInput = normalText.Substring(0, normalText.IndexOf(maskEl));
                    normalText = normalText.Substring(normalText.IndexOf(maskEl) + 1);

                    // The last accepted text is cut at the same separator, so subStrLastSucc holds
                    // the matching field of the previous good text, the source of every fallback
                    // in this step.
                    subStrLastSucc = lastSuccessText.Substring(0, lastSuccessText.IndexOf(maskEl));
                    lastSuccessText = lastSuccessText.Substring(lastSuccessText.IndexOf(maskEl) + 1);

                    // The first token equal to the field's format text decides how the field is
                    // read. The break after it ends the token search for this field.
                    foreach (string part in possEls)
                    {
                        if (subStrFs == part)
                        {
                            int tempValue;
                            // A field that parses as an integer goes through the numeric switch.
                            // Anything else, such as a month name or a designator, goes through
                            // the letter switch.
                            if (int.TryParse(subStrInput, out tempValue))
                            {
                                #region Match with number parts
                                switch (part)
                                {
                                    #region Days
                                    case "d":
                                        {
                                            // Days, months, hours, minutes and seconds use 99 as
                                            // the limit here, so only three or more digits are
                                            // shortened. GetCorrectInt drops trailing digits, so
                                            // 123 becomes 12. The real ranges are checked after
                                            // the switch.
                                            if (IsIntCorrectionNeeded(tempValue, 99))
                                            {
                                                newDay = GetCorrectInt(tempValue, 99);
                                                subStrInput = newDay.ToString();
                                            }
                                            else
                                            {
                                                newDay = tempValue;
                                            }
                                            reg = new Regex("d");
                                        }
                                        break;
                                    case "dd":
                                        {
                                            if (IsIntCorrectionNeeded(tempValue, 99))
                                            {
                                                newDay = GetCorrectInt(tempValue, 99);
                                                subStrInput = newDay.ToString();
                                            }
                                            else
                                            {
                                                newDay = tempValue;
                                            }
                                            reg = new Regex("dd");
                                        }
                                        break;
                                    #endregion
                                    #region Months
                                    // A month typed as digits into a "M", "MM" or "MMM" field is
                                    // read as a number. "MMM" also gets a numeric case, so digits
                                    // typed over a month name still set the month.
                                    case "M":
                                        {
                                            if (IsIntCorrectionNeeded(tempValue, 99))
                                            {
                                                newMonth = GetCorrectInt(tempValue, 99);
                                                subStrInput = newMonth.ToString();
                                            }
                                            else
                                            {
                                                newMonth = tempValue;
                                            }
                                            reg = new Regex("M");
                                        }
                                        break;
                                    case "MM":
                                        {
                                            if (IsIntCorrectionNeeded(tempValue, 99))
                                            {
                                                newMonth = GetCorrectInt(tempValue, 99);
                                                subStrInput = newMonth.ToString();
                                            }
                                            else
                                            {
                                                newMonth = tempValue;
                                            }
                                            reg = new Regex("MM");
                                        }
                                        break;
                                    case "MMM":
                                        {
                                            if (IsIntCorrectionNeeded(tempValue, 99))
                                            {
                                                newMonth = GetCorrectInt(tempValue, 99);
                                                subStrInput = newMonth.ToString();
                                            }
                                            else
                                            {
                                                newMonth = tempValue;
                                            }
                                            reg = new Regex("MMM");
                                        }
                                        break;
                                    #endregion
                                    #region Years
                                    // In this loop a one-letter year above 9 is cut to its first
                                    // digit and used as the year itself without the boundary. A
                                    // value of 9 or less goes through getYearWithBoundary, so "7"
                                    // becomes 2007 or 1907 depending on Y2KBoundary.
                                    case "y":
                                        {
                                            if (IsIntCorrectionNeeded(tempValue, 9))
                                            {
                                                newYear = GetCorrectInt(tempValue, 9);
                                                subStrInput = newYear.ToString();
                                            }
                                            else
                                            {
                                                newYear = getYearWithBoundary(subStrInput);
                                            }
                                            reg = new Regex("y");
                                        }
                                        break;
                                    // A two-letter year up to 99 goes through getYearWithBoundary.
                                    // "07" has length 2 and maps into the 1900s or 2000s, while a
                                    // longer value is first cut to two digits and used as it
                                    // stands.
                                    case "yy":
                                        {
                                            if (IsIntCorrectionNeeded(tempValue, 99))
                                            {
                                                newYear = GetCorrectInt(tempValue, 99);
                                                subStrInput = newYear.ToString();
                                            }
                                            else
                                            {
                                                newYear = getYearWithBoundary(subStrInput);
                                            }
                                            reg = new Regex("yy");
                                        }
                                        break;
                                    case "yyy":
                                        {
                                            if (IsIntCorrectionNeeded(tempValue, 999))
                                            {
                                                newYear = GetCorrectInt(tempValue, 999);
                                                subStrInput = newYear.ToString();
                                            }
                                            else
                                            {
                                                newYear = getYearWithBoundary(subStrInput);
                                            }
                                            reg = new Regex("yyy");
                                        }
                                        break;
                                    // In a "yyyy" field the mapping depends on the typed length.
                                    // "21" maps through the boundary, "0021" stays year 21, and
                                    // "12345" is cut to 1234.
                                    case "yyyy":
                                        {
                                            if (IsIntCorrectionNeeded(tempValue, 9999))
                                            {
                                                newYear = GetCorrectInt(tempValue, 9999);
                                                subStrInput = newYear.ToString();
                                            }
                                            else
                                            {
                                                newYear = getYearWithBoundary(subStrInput);
                                            }
                                            reg = new Regex("yyyy");
                                        }
                                        break;
                                    #endregion
                                    #region Hours
                                    // The hour tokens all use 99 as their limit here, so a 12-hour
                                    // field accepts up to 23 through the range check below.
                                    case "h":
                                        {
                                            if (IsIntCorrectionNeeded(tempValue, 99))
                                            {
                                                newHour = GetCorrectInt(tempValue, 99);
                                                subStrInput = newHour.ToString();
                                            }
                                            else
                                            {
                                                newHour = tempValue;
                                            }
                                            reg = new Regex("h");
                                        }
                                        break;
                                    case "hh":
                                        {
                                            if (IsIntCorrectionNeeded(tempValue, 99))
                                            {
                                                newHour = GetCorrectInt(tempValue, 99);
                                                subStrInput = newHour.ToString();
                                            }
                                            else
                                            {
                                                newHour = tempValue;
                                            }
                                            reg = new Regex("hh");
                                        }
                                        break;
                                    case "H":
                                        {
                                            if (IsIntCorrectionNeeded(tempValue, 99))
                                            {
                                                newHour = GetCorrectInt(tempValue, 99);
                                                subStrInput = newHour.ToString();
                                            }
                                            else
                                            {
                                                newHour = tempValue;
                                            }
                                            reg = new Regex("H");
                                        }
                                        break;
                                    case "HH":
                                        {
                                            if (IsIntCorrectionNeeded(tempValue, 99))
                                            {
                                                newHour = GetCorrectInt(tempValue, 99);
                                                subStrInput = newHour.ToString();
                                            }
                                            else
                                            {
                                                newHour = tempValue;
                                            }
                                            reg = new Regex("HH");
                                        }
                                        break;
                                    #endregion
                                    #region Minutes
                                    // Minutes are read like days. Only the check after the switch
                                    // holds them to 0..59.
                                    case "m":
                                        {
                                            if (IsIntCorrectionNeeded(tempValue, 99))
                                            {
                                                newMin = GetCorrectInt(tempValue, 99);
                                                subStrInput = newMin.ToString();
                                            }
                                            else
                                            {
                                                newMin = tempValue;
                                            }
                                            reg = new Regex("m");
                                        }
                                        break;
                                    case "mm":
                                        {
                                            if (IsIntCorrectionNeeded(tempValue, 99))
                                            {
                                                newMin = GetCorrectInt(tempValue, 99);
                                                subStrInput = newMin.ToString();
                                            }
                                            else
                                            {
                                                newMin = tempValue;
                                            }
                                            reg = new Regex("mm");
                                        }
                                        break;
                                    #endregion
                                    #region Seconds
                                    case "s":
                                        {
                                            if (IsIntCorrectionNeeded(tempValue, 99))
                                            {
                                                newSec = GetCorrectInt(tempValue, 99);
                                                subStrInput = newSec.ToString();
                                            }
                                            else
                                            {
                                                newSec = tempValue;
                                            }
                                            reg = new Regex("s");
                                        }
                                        break;
                                    case "ss":
                                        {
                                            if (IsIntCorrectionNeeded(tempValue, 99))
                                            {
                                                newSec = GetCorrectInt(tempValue, 99);
                                                subStrInput = newSec.ToString();
                                            }
                                            else
                                            {
                                                newSec = tempValue;
                                            }
                                            reg = new Regex("ss");
                                        }
                                        break;
                                        #endregion
                                }
                                #endregion
                                // Chooses the text that replaces the token. An input no longer
                                // than the token is used as typed, and a longer one is cut to the
                                // token's length, except that a one-letter token keeps up to two
                                // characters. Token "dd" with input "045" gives "04", token "d"
                                // with "045" also gives "04", and token "d" with "12" keeps "12".
                                correctString = reg.Replace(correctString, (subStrInput.Length > subStrFs.Length) ? ((subStrFs.Length == 1) ? ((subStrInput.Length == 2) ? subStrInput : subStrInput.Substring(0, 2)) : subStrInput.Substring(0, subStrFs.Length)) : subStrInput);
                                // A DateTime is built only when every component is in range and
                                // the day exists in its month and year, so the constructor's
                                // ArgumentOutOfRangeException cannot occur on this branch.
                                if ((newYear >= 1 && newYear <= 9999) &&
                                (newMonth >= 1 && newMonth <= 12) &&
                                    (newDay >= 1 && newDay <= 31) &&
                                     (newHour >= 0 && newHour <= 23) &&
                                      (newMin >= 0 && newMin <= 59) &&
                                       (newSec >= 0 && newSec <= 59) && isDayByMonthYearCorrect(newDay, newMonth, newYear)
                                    )
                                {
                                    correctDatetime = new DateTime(newYear, newMonth, newDay, newHour, newMin, newSec);
                                }
                                else
                                {
                                    // Each component still out of range takes the number in the
                                    // current field of the last accepted text. If the last
                                    // accepted minute field was "30" and "75" is typed, 75 passes
                                    // the 99 limit, fails the 0..59 test and becomes 30.
                                    if (newYear < 1 || newYear > 9999)
                                    {
                                        newYear = int.Parse(subStrLastSucc);
                                    }

                                    // For an "MMM" format the last accepted field can be a name
                                    // rather than digits. getMonthNumByName then turns it into
                                    // 1..12, and an unknown name gives 1.
                                    if (newMonth < 1 || newMonth > 12)
                                    {
                                        int lastSuccessMonth;
                                        if (int.TryParse(subStrLastSucc, out lastSuccessMonth))
                                        {
                                            newMonth = lastSuccessMonth;
                                        }
                                        else
                                        {
                                            newMonth = getMonthNumByName(subStrLastSucc, CurrentCulture);
                                        }

                                    }

                                    // Days outside 1..31 fall back in the same way. Day values
                                    // that are in range but too large for the month are handled
                                    // after the component fallbacks.
                                    if (newDay < 1 || newDay > 31)
                                    {
                                        newDay = int.Parse(subStrLastSucc);
                                    }

                                    if (newHour < 0 || newHour > 23)
                                    {
                                        newHour = int.Parse(subStrLastSucc);
                                    }

                                    if (newMin < 0 || newMin > 59)
                                    {
                                        newMin = int.Parse(subStrLastSucc);
                                    }

                                    if (newSec < 0 || newSec > 59)
                                    {
                                        newSec = int.Parse(subStrLastSucc);
                                    }

                                    // After the fallbacks the day is pulled into the month: 31 in
                                    // month 4 becomes 30, and 30 in February of a leap year
                                    // becomes 29.
                                    if (!isDayByMonthYearCorrect(newDay, newMonth, newYear))
                                    {
                                        newDay = getCorrectDayByMonthYear(newDay, newMonth, newYear);
                                    }

                                    // Every component is now in range, so this construction
                                    // succeeds as long as the fallback fields parsed.
                                    correctDatetime = new DateTime(newYear, newMonth, newDay, newHour, newMin, newSec);
                                }
                            }
                            else
                            {
                                #region Match with letter parts
                                // Designator fields keep the typed text. A month-name field is cut
                                // to three characters and, if it matches an abbreviation, sets the
                                // month. Any other token falls back to the text of the last
                                // accepted field.
                                switch (part)
                                {
                                    #region AM-PM stuff
                                    case "t":
                                        reg = new Regex("t");
                                        break;
                                    case "tt":
                                        reg = new Regex("tt");
                                        break;
                                    #endregion
                                    #region Months stuff
                                    case "MMM":
                                        {
                                            reg = new Regex("MMM");
                                            isMonthPart = true;

                                            // Only the first three characters are compared, so in
                                            // an English culture "Janu" is cut to "Jan" and
                                            // matches.
                                            if (subStrInput.Length > 3)
                                            {
                                                subStrInput = subStrInput.Substring(0, 3);
                                            }
                                            if (monthsInYear.Contains(subStrInput))
                                            {
                                                newMonth = monthsInYear.IndexOf(subStrInput) + 1;
                                                // A matched name rebuilds the value at once, with
                                                // the day pulled into the new month, so 31 with
                                                // month 4 gives 30.
                                                correctDatetime = new DateTime(newYear, newMonth, getCorrectDayByMonthYear(newDay, newMonth, newYear), newHour, newMin, newSec);
                                            }
                                        }
                                        break;
                                    #endregion
                                    // Any other non-numeric field, such as letters typed into an
                                    // hour field, is replaced by the same field of the last
                                    // accepted text.
                                    default:
                                        reg = new Regex(part);
                                        subStrInput = subStrLastSucc;
                                        break;
                                }
                                #endregion
                                // Letter fields replace their token with the text as it stands,
                                // without cutting it to the token's length.
                                correctString = reg.Replace(correctString, subStrInput);
                            }
                            // Leaves the token search once one token has matched, so a field is
                            // never handled twice.
                            break;
                        }
                    }
                }
            }

            // The text after the last separator is the final field. It goes through the same two
            // switches once more, using what is left of the three strings.
            subStrFs = normalFS;
            subStrInput = normalText;
            subStrLastSucc = lastSuccessText;

            // This block repeats the loop body for the final field, with one difference: a
            // one-letter year uses 99 as its limit here instead of 9.
            foreach (string part in possEls)
            {
                if (subStrFs == part)
                {
                    int tempValue;
                    if (int.TryParse(subStrInput, out tempValue))
                    {
                        #region Match with number parts
                        switch (part)
                        {
                            #region Days
                            case "d":
                                {
                                    if (IsIntCorrectionNeeded(tempValue, 99))
                                    {
                                        newDay = GetCorrectInt(tempValue, 99);
                                        subStrInput = newDay.ToString();
                                    }
                                    else
                                    {
                                        newDay = tempValue;
                                    }
                                    reg = new Regex("d");
                                }
                                break;
                            case "dd":
                                {
                                    if (IsIntCorrectionNeeded(tempValue, 99))
                                    {
                                        newDay = GetCorrectInt(tempValue, 99);
                                        subStrInput = newDay.ToString();
                                    }
                                    else
                                    {
                                        newDay = tempValue;
                                    }
                                    reg = new Regex("dd");
                                }
                                break;
                            #endregion
                            #region Months
                            case "M":
                                {
                                    if (IsIntCorrectionNeeded(tempValue, 99))
                                    {
                                        newMonth = GetCorrectInt(tempValue, 99);
                                        subStrInput = newMonth.ToString();
                                    }
                                    else
                                    {
                                        newMonth = tempValue;
                                    }
                                    reg = new Regex("M");
                                }
                                break;
                            case "MM":
                                {
                                    if (IsIntCorrectionNeeded(tempValue, 99))
                                    {
                                        newMonth = GetCorrectInt(tempValue, 99);
                                        subStrInput = newMonth.ToString();
                                    }
                                    else
                                    {
                                        newMonth = tempValue;
                                    }
                                    reg = new Regex("MM");
                                }
                                break;
                            case "MMM":
                                {
                                    if (IsIntCorrectionNeeded(tempValue, 99))
                                    {
                                        newMonth = GetCorrectInt(tempValue, 99);
                                        subStrInput = newMonth.ToString();
                                    }
                                    else
                                    {
                                        newMonth = tempValue;
                                    }
                                    reg = new Regex("MMM");
                                }
                                break;
                            #endregion
                            #region Years
                            // In the final field a one-letter year up to 99 goes through
                            // getYearWithBoundary, so "23" becomes 2023 or 1923 rather than being
                            // cut to one digit.
                            case "y":
                                {
                                    if (IsIntCorrectionNeeded(tempValue, 99))
                                    {
                                        newYear = GetCorrectInt(tempValue, 99);
                                        subStrInput = newYear.ToString();
                                    }
                                    else
                                    {
                                        newYear = getYearWithBoundary(subStrInput);
                                    }
                                    reg = new Regex("y");
                                }
                                break;
                            case "yy":
                                {
                                    if (IsIntCorrectionNeeded(tempValue, 99))
                                    {
                                        newYear = GetCorrectInt(tempValue, 99);
                                        subStrInput = newYear.ToString();
                                    }
                                    else
                                    {
                                        newYear = getYearWithBoundary(subStrInput);
                                    }
                                    reg = new Regex("yy");
                                }
                                break;
                            case "yyy":
                                {
                                    if (IsIntCorrectionNeeded(tempValue, 999))
                                    {
                                        newYear = GetCorrectInt(tempValue, 999);
                                        subStrInput = newYear.ToString();
                                    }
                                    else
                                    {
                                        newYear = getYearWithBoundary(subStrInput);
                                    }
                                    reg = new Regex("yyy");
                                }
                                break;
                            case "yyyy":
                                {
                                    if (IsIntCorrectionNeeded(tempValue, 9999))
                                    {
                                        newYear = GetCorrectInt(tempValue, 9999);
                                        subStrInput = newYear.ToString();
                                    }
                                    else
                                    {
                                        newYear = getYearWithBoundary(subStrInput);
                                    }
                                    reg = new Regex("yyyy");
                                }
                                break;
                            #endregion
                            #region Hours
                            case "h":
                                {
                                    if (IsIntCorrectionNeeded(tempValue, 99))
                                    {
                                        newHour = GetCorrectInt(tempValue, 99);
                                        subStrInput = newHour.ToString();
                                    }
                                    else
                                    {
                                        newHour = tempValue;
                                    }
                                    reg = new Regex("h");
                                }
                                break;
                            case "hh":
                                {
                                    if (IsIntCorrectionNeeded(tempValue, 99))
                                    {
                                        newHour = GetCorrectInt(tempValue, 99);
                                        subStrInput = newHour.ToString();
                                    }
                                    else
                                    {
                                        newHour = tempValue;
                                    }
                                    reg = new Regex("hh");
                                }
                                break;
                            case "H":
                                {
                                    if (IsIntCorrectionNeeded(tempValue, 99))
                                    {
                                        newHour = GetCorrectInt(tempValue, 99);
                                        subStrInput = newHour.ToString();
                                    }
                                    else
                                    {
                                        newHour = tempValue;
                                    }
                                    reg = new Regex("H");
                                }
                                break;
                            case "HH":
                                {
                                    if (IsIntCorrectionNeeded(tempValue, 99))
                                    {
                                        newHour = GetCorrectInt(tempValue, 99);
                                        subStrInput = newHour.ToString();
                                    }
                                    else
                                    {
                                        newHour = tempValue;
                                    }
                                    reg = new Regex("HH");
                                }
                                break;
                            #endregion
                            #region Minutes
                            case "m":
                                {
                                    if (IsIntCorrectionNeeded(tempValue, 99))
                                    {
                                        newMin = GetCorrectInt(tempValue, 99);
                                        subStrInput = newMin.ToString();
                                    }
                                    else
                                    {
                                        newMin = tempValue;
                                    }
                                    reg = new Regex("m");
                                }
                                break;
                            case "mm":
                                {
                                    if (IsIntCorrectionNeeded(tempValue, 99))
                                    {
                                        newMin = GetCorrectInt(tempValue, 99);
                                        subStrInput = newMin.ToString();
                                    }
                                    else
                                    {
                                        newMin = tempValue;
                                    }
                                    reg = new Regex("mm");
                                }
                                break;
                            #endregion
                            #region Seconds
                            case "s":
                                {
                                    if (IsIntCorrectionNeeded(tempValue, 99))
                                    {
                                        newSec = GetCorrectInt(tempValue, 99);
                                        subStrInput = newSec.ToString();
                                    }
                                    else
                                    {
                                        newSec = tempValue;
                                    }
                                    reg = new Regex("s");
                                }
                                break;
                            case "ss":
                                {
                                    if (IsIntCorrectionNeeded(tempValue, 99))
                                    {
                                        newSec = GetCorrectInt(tempValue, 99);
                                        subStrInput = newSec.ToString();
                                    }
                                    else
                                    {
                                        newSec = tempValue;
                                    }
                                    reg = new Regex("ss");
                                }
                                break;
                                #endregion
                        }
                        #endregion
                        // Same replacement rule as in the loop: a one-letter token keeps up to two
                        // characters, and any other token is cut to its length.
                        correctString = reg.Replace(correctString, (subStrInput.Length > subStrFs.Length) ? ((subStrFs.Length == 1) ? ((subStrInput.Length == 2) ? subStrInput : subStrInput.Substring(0, 2)) : subStrInput.Substring(0, subStrFs.Length)) : subStrInput);
                        if ((newYear >= 1 && newYear <= 9999) &&
                        (newMonth >= 1 && newMonth <= 12) &&
                            (newDay >= 1 && newDay <= 31) &&
                             (newHour >= 0 && newHour <= 23) &&
                              (newMin >= 0 && newMin <= 59) &&
                               (newSec >= 0 && newSec <= 59) && isDayByMonthYearCorrect(newDay, newMonth, newYear)
                            )
                        {
                            correctDatetime = new DateTime(newYear, newMonth, newDay, newHour, newMin, newSec);
                        }
                        else
                        {
                            // Out-of-range components take the number from the final field of the
                            // last accepted text, and the day is then pulled into its month.
                            if (newYear < 1 || newYear > 9999)
                            {
                                newYear = int.Parse(subStrLastSucc);
                            }

                            if (newMonth < 1 || newMonth > 12)
                            {
                                int lastSuccessMonth;
                                if (int.TryParse(subStrLastSucc, out lastSuccessMonth))
                                {
                                    newMonth = lastSuccessMonth;
                                }
                                else
                                {
                                    newMonth = getMonthNumByName(subStrLastSucc, CurrentCulture);
                                }

                            }

                            if (newDay < 1 || newDay > 31)
                            {
                                newDay = int.Parse(subStrLastSucc);
                            }

                            if (newHour < 0 || newHour > 23)
                            {
                                newHour = int.Parse(subStrLastSucc);
                            }

                            if (newMin < 0 || newMin > 59)
                            {
                                newMin = int.Parse(subStrLastSucc);
                            }

                            if (newSec < 0 || newSec > 59)
                            {
                                newSec = int.Parse(subStrLastSucc);
                            }

                            if (!isDayByMonthYearCorrect(newDay, newMonth, newYear))
                            {
                                newDay = getCorrectDayByMonthYear(newDay, newMonth, newYear);
                            }

                            correctDatetime = new DateTime(newYear, newMonth, newDay, newHour, newMin, newSec);
                        }
                    }
                    else
                    {
                        #region Match with letter parts
                        switch (part)
                        {
                            #region AM-PM stuff
                            case "t":
                                {                                    
                                    reg = new Regex("t");
                                }
                                break;
                            case "tt":
                                {                                    
                                    reg = new Regex("tt");
                                }
                                break;
                            #endregion
                            #region Months stuff
                            // A month name in the final field is matched the same way, by its
                            // first three characters.
                            case "MMM":
                                {
                                    reg = new Regex("MMM");
                                    isMonthPart = true;

                                    if (subStrInput.Length > 3)
                                    {
                                        subStrInput = subStrInput.Substring(0, 3);
                                    }
                                    if (monthsInYear.Contains(subStrInput))
                                    {
                                        newMonth = monthsInYear.IndexOf(subStrInput) + 1;
                                        correctDatetime = new DateTime(newYear, newMonth, getCorrectDayByMonthYear(newDay, newMonth, newYear), newHour, newMin, newSec);
                                    }
                                }
                                break;
                            #endregion
                            // Unrecognised letter fields at the end are replaced by the last
                            // accepted text.
                            default:
                                reg = new Regex(part);
                                subStrInput = subStrLastSucc;
                                break;
                        }
                        #endregion
                        correctString = reg.Replace(correctString, subStrInput);
                    }
                    break;
                }
            }

            // Removes token letters left in correctString from fields that were not filled. After
            // a month-name field, the tokens M, MM, y and m are kept, so letters a name shares
            // with them, such as the M and y of an English "May", survive. The tokens are removed
            // in list order, so "d" already removes every d, including those of "dd".
            if (isMonthPart)
            {
                foreach (string elem in possEls)
                {
                    if (elem != "M" && elem != "MM" && elem != "y" && elem != "m")
                    {
                        reg = new Regex(elem);
                        correctString = reg.Replace(correctString, "");
                    }
                }
            }
            else
            {
                foreach (string elem in possEls)
                {
                    // Without a month name every token is removed, except that an "M" directly
                    // after "P" or "A" is kept, which leaves an AM or PM written into the text
                    // intact. The test looks only at the first M in correctString.
                    if (!(elem == "M" && correctString.IndexOf(elem) >= 0 && (correctString.Substring(correctString.IndexOf(elem) - 1, 1) == "P" || correctString.Substring(correctString.IndexOf(elem) - 1, 1) == "A")))
                    {
                        reg = new Regex(elem);
                        correctString = reg.Replace(correctString, "");
                    }
                }
            }

        }

        /// <summary>
        /// Normalizes text into a bounded value for the arrow, selection and focus paths. It seeds
        /// every component from the last accepted text, walks the fields split by Mask, holds each
        /// numeric field to its range, applies PM and fits the result into minValue..maxValue. The
        /// result is returned formatted with pattern. It returns false, with correctString left as
        /// the input, when pattern or input is empty or a separator is missing; callers then keep
        /// the text.
        /// </summary>
        private bool stringValueCorrector(string mask, string pattern, string inputString, 
            DateTime minValue, DateTime maxValue, out string correctString, out string textString)
        {
            string newMask = mask;

            string newPattern = pattern;
            string newStr = inputString;
            string lastSucc = m_lastCorrectString;
            DateTime dtLastSucc = DateTime.Now;
            try
            {
                // The last accepted text is parsed with the same culture rule as elsewhere. If
                // that throws, ConvertHelper.ConvertToDate is called with DateTime.Now as its
                // second argument.
                dtLastSucc = DateTime.ParseExact(lastSucc, pattern, IsFormatStringSystem ? CurrentCulture : CultureInfo.CurrentCulture);
            }
            catch
            {
                dtLastSucc = ConvertHelper.ConvertToDate(lastSucc, DateTime.Now);
            }

            DateTime minBorder = minValue, maxBorder = maxValue;           
            

            correctString = inputString;
            // textString starts as the pattern and has each token replaced by the padded
            // component. The returned correctString is formatted from the value instead.
            textString = pattern;
            // An empty pattern or input stops here with false, before any field is read.
            if (string.IsNullOrEmpty(newPattern) || string.IsNullOrEmpty(newStr))
            {
                return false;
            }

            // correctDt stays at its default until a recognised field is handled. Each case
            // rebuilds it from all current components, so the last handled field determines the
            // final value.
            DateTime correctDt = new DateTime();
            Regex reg;

            // Seeding from the last accepted value means a field the walk does not read keeps its
            // previous component.
            int newDay = dtLastSucc.Day, newMonth = dtLastSucc.Month, newYear = dtLastSucc.Year;
            int newHour = dtLastSucc.Hour, newMin = dtLastSucc.Minute, newSec = dtLastSucc.Second;

            //----------------------------------------------------------------------------- 
            // Cycle

            string normalPattern, normalString;

            // Each separator must be found in both remaining strings. The part before it is the
            // field, and both strings keep only what follows it.
            foreach (char maskChar in newMask)
            {
                if (newPattern.IndexOf(maskChar) >= 0 && newStr.IndexOf(maskChar) >= 0)
                {
                    normalPattern = newPattern.Substring(0, newPattern.IndexOf(maskChar));
                    newPattern = newPattern.Substring(newPattern.IndexOf(maskChar) + 1);

                    normalString = newStr.Substring(0, newStr.IndexOf(maskChar));
                    newStr = newStr.Substring(newStr.IndexOf(maskChar) + 1);

                    // Only fields whose format text is exactly one of these tokens are handled. An
                    // "MMM" field or a field with literal text falls through and leaves correctDt
                    // and textString as they were.
                    switch (normalPattern)
                    {
                        // A non-numeric field keeps the seeded day. A day of 0 or less becomes 1,
                        // and above 31 GetCorrectInt drops trailing digits until it fits, so 45
                        // gives 4 and 312 gives 31.
                        case "d":
                            {
                                int tempInt;
                                if (int.TryParse(normalString, out tempInt))
                                {
                                    newDay = tempInt;
                                    if (newDay <= 0)
                                    {
                                        newDay = 1;
                                    }
                                    if (newDay > 31)
                                    {
                                        newDay = GetCorrectInt(newDay, 31);
                                    }
                                }
                            }
                            // The day is pulled into the month only for the constructor, so newDay
                            // keeps 31 for later fields while February of a non-leap year builds
                            // with 28.
                            correctDt = new DateTime(newYear, newMonth, getCorrectDayByMonthYear(newDay, newMonth, newYear), newHour, newMin, newSec);
                            reg = new Regex("d");
                            // An empty field stays empty in textString. Otherwise the number is
                            // zero-padded to the token's length, so "D2" turns 4 into "04".
                            textString = reg.Replace(textString, (normalString == string.Empty) ? normalString : newDay.ToString("D" + normalPattern.Length));
                            break;
                        case "dd":
                            {
                                int tempInt;
                                if (int.TryParse(normalString, out tempInt))
                                {
                                    newDay = tempInt;
                                    if (newDay <= 0)
                                    {
                                        newDay = 1;
                                    }
                                    if (newDay > 31)
                                    {
                                        newDay = GetCorrectInt(newDay, 31);
                                    }
                                }
                            }
                            correctDt = new DateTime(newYear, newMonth, getCorrectDayByMonthYear(newDay, newMonth, newYear), newHour, newMin, newSec);
                            reg = new Regex("dd");
                            textString = reg.Replace(textString, (normalString == string.Empty) ? normalString : newDay.ToString("D" + normalPattern.Length));
                            break;
                        // Months are held to 1..12 the same way: 0 gives 1 and 13 gives 1 through
                        // GetCorrectInt.
                        case "M":
                            {
                                int tempInt;
                                if (int.TryParse(normalString, out tempInt))
                                {
                                    newMonth = tempInt;
                                    if (newMonth <= 0)
                                    {
                                        newMonth = 1;
                                    }
                                    if (newMonth > 12)
                                    {
                                        newMonth = GetCorrectInt(newMonth, 12);
                                    }
                                }
                            }
                            correctDt = new DateTime(newYear, newMonth, getCorrectDayByMonthYear(newDay, newMonth, newYear), newHour, newMin, newSec);
                            reg = new Regex("M");
                            textString = reg.Replace(textString, (normalString == string.Empty) ? normalString : newMonth.ToString("D" + normalPattern.Length));
                            break;
                        case "MM":
                            {
                                int tempInt;
                                if (int.TryParse(normalString, out tempInt))
                                {
                                    newMonth = tempInt;
                                    if (newMonth <= 0)
                                    {
                                        newMonth = 1;
                                    }
                                    if (newMonth > 12)
                                    {
                                        newMonth = GetCorrectInt(newMonth, 12);
                                    }
                                }
                            }
                            correctDt = new DateTime(newYear, newMonth, getCorrectDayByMonthYear(newDay, newMonth, newYear), newHour, newMin, newSec);
                            reg = new Regex("MM");
                            textString = reg.Replace(textString, (normalString == string.Empty) ? normalString : newMonth.ToString("D" + normalPattern.Length));
                            break;
                        // Years go through getYearWithBoundary before the 1..9999 hold, so a one-
                        // or two-character field maps into the 1900s or 2000s. "00" gives 2000
                        // whenever the boundary is above 0.
                        case "y":
                            {
                                int tempInt;
                                if (int.TryParse(normalString, out tempInt))
                                {
                                    // The raw field text is passed, so leading zeros count: "07"
                                    // is mapped by the boundary, while "007" stays 7.
                                    newYear = getYearWithBoundary(normalString);
                                    if (newYear <= 0)
                                    {
                                        newYear = 1;
                                    }
                                    if (newYear > 9999)
                                    {
                                        newYear = GetCorrectInt(newYear, 9999);
                                    }
                                }
                            }
                            correctDt = new DateTime(newYear, newMonth, getCorrectDayByMonthYear(newDay, newMonth, newYear), newHour, newMin, newSec);
                            reg = new Regex("y");
                            textString = reg.Replace(textString, (normalString == string.Empty) ? normalString : newYear.ToString("D" + normalPattern.Length));
                            break;
                        case "yy":
                            {
                                int tempInt;
                                if (int.TryParse(normalString, out tempInt))
                                {
                                    newYear = getYearWithBoundary(normalString);
                                    if (newYear <= 0)
                                    {
                                        newYear = 1;
                                    }
                                    if (newYear > 9999)
                                    {
                                        newYear = GetCorrectInt(newYear, 9999);
                                    }
                                }
                            }
                            correctDt = new DateTime(newYear, newMonth, getCorrectDayByMonthYear(newDay, newMonth, newYear), newHour, newMin, newSec);
                            reg = new Regex("yy");
                            textString = reg.Replace(textString, (normalString == string.Empty) ? normalString : newYear.ToString("D" + normalPattern.Length));
                            break;
                        case "yyy":
                            {
                                int tempInt;
                                if (int.TryParse(normalString, out tempInt))
                                {
                                    newYear = getYearWithBoundary(normalString);
                                    if (newYear <= 0)
                                    {
                                        newYear = 1;
                                    }
                                    if (newYear > 9999)
                                    {
                                        newYear = GetCorrectInt(newYear, 9999);
                                    }
                                }
                            }
                            correctDt = new DateTime(newYear, newMonth, getCorrectDayByMonthYear(newDay, newMonth, newYear), newHour, newMin, newSec);
                            reg = new Regex("yyy");
                            textString = reg.Replace(textString, (normalString == string.Empty) ? normalString : newYear.ToString("D" + normalPattern.Length));
                            break;
                        case "yyyy":
                            {
                                int tempInt;
                                if (int.TryParse(normalString, out tempInt))
                                {
                                    newYear = getYearWithBoundary(normalString);
                                    if (newYear <= 0)
                                    {
                                        newYear = 1;
                                    }
                                    if (newYear > 9999)
                                    {
                                        newYear = GetCorrectInt(newYear, 9999);
                                    }
                                }
                            }
                            correctDt = new DateTime(newYear, newMonth, getCorrectDayByMonthYear(newDay, newMonth, newYear), newHour, newMin, newSec);
                            reg = new Regex("yyyy");
                            textString = reg.Replace(textString, (normalString == string.Empty) ? normalString : newYear.ToString("D" + normalPattern.Length));
                            break;
                        // Both 12-hour and 24-hour tokens are held to 0..23 here, and 25 becomes
                        // 2. An afternoon shift is applied only by a designator field later in the
                        // walk.
                        case "h":
                            {
                                int tempInt;
                                if (int.TryParse(normalString, out tempInt))
                                {
                                    newHour = tempInt;
                                    if (newHour < 0)
                                    {
                                        newHour = 0;
                                    }
                                    if (newHour > 23)
                                    {
                                        newHour = GetCorrectInt(newHour, 23);
                                    }
                                }
                            }
                            correctDt = new DateTime(newYear, newMonth, getCorrectDayByMonthYear(newDay, newMonth, newYear), newHour, newMin, newSec);
                            reg = new Regex("h");
                            textString = reg.Replace(textString, (normalString == string.Empty) ? normalString : newHour.ToString("D" + normalPattern.Length));
                            break;
                        case "hh":
                            {
                                int tempInt;
                                if (int.TryParse(normalString, out tempInt))
                                {
                                    newHour = tempInt;
                                    if (newHour < 0)
                                    {
                                        newHour = 0;
                                    }
                                    if (newHour > 23)
                                    {
                                        newHour = GetCorrectInt(newHour, 23);
                                    }
                                }
                            }
                            correctDt = new DateTime(newYear, newMonth, getCorrectDayByMonthYear(newDay, newMonth, newYear), newHour, newMin, newSec);
                            reg = new Regex("hh");
                            textString = reg.Replace(textString, (normalString == string.Empty) ? normalString : newHour.ToString("D" + normalPattern.Length));
                            break;
                        case "H":
                            {
                                int tempInt;
                                if (int.TryParse(normalString, out tempInt))
                                {
                                    newHour = tempInt;
                                    if (newHour < 0)
                                    {
                                        newHour = 0;
                                    }
                                    if (newHour > 23)
                                    {
                                        newHour = GetCorrectInt(newHour, 23);
                                    }
                                }
                            }
                            correctDt = new DateTime(newYear, newMonth, getCorrectDayByMonthYear(newDay, newMonth, newYear), newHour, newMin, newSec);
                            reg = new Regex("H");
                            textString = reg.Replace(textString, (normalString == string.Empty) ? normalString : newHour.ToString("D" + normalPattern.Length));
                            break;
                        case "HH":
                            {
                                int tempInt;
                                if (int.TryParse(normalString, out tempInt))
                                {
                                    newHour = tempInt;
                                    if (newHour < 0)
                                    {
                                        newHour = 0;
                                    }
                                    if (newHour > 23)
                                    {
                                        newHour = GetCorrectInt(newHour, 23);
                                    }
                                }
                            }
                            correctDt = new DateTime(newYear, newMonth, getCorrectDayByMonthYear(newDay, newMonth, newYear), newHour, newMin, newSec);
                            reg = new Regex("HH");
                            textString = reg.Replace(textString, (normalString == string.Empty) ? normalString : newHour.ToString("D" + normalPattern.Length));
                            break;
                        // Minutes are held to 0..59, and 75 becomes 7.
                        case "m":
                            {
                                int tempInt;
                                if (int.TryParse(normalString, out tempInt))
                                {
                                    newMin = tempInt;
                                    if (newMin < 0)
                                    {
                                        newMin = 0;
                                    }
                                    if (newMin > 59)
                                    {
                                        newMin = GetCorrectInt(newMin, 59);
                                    }
                                }
                            }
                            correctDt = new DateTime(newYear, newMonth, getCorrectDayByMonthYear(newDay, newMonth, newYear), newHour, newMin, newSec);
                            reg = new Regex("m");
                            textString = reg.Replace(textString, (normalString == string.Empty) ? normalString : newMin.ToString("D" + normalPattern.Length));
                            break;
                        case "mm":
                            {
                                int tempInt;
                                if (int.TryParse(normalString, out tempInt))
                                {
                                    newMin = tempInt;
                                    if (newMin < 0)
                                    {
                                        newMin = 0;
                                    }
                                    if (newMin > 59)
                                    {
                                        newMin = GetCorrectInt(newMin, 59);
                                    }
                                }
                            }
                            correctDt = new DateTime(newYear, newMonth, getCorrectDayByMonthYear(newDay, newMonth, newYear), newHour, newMin, newSec);
                            reg = new Regex("mm");
                            textString = reg.Replace(textString, (normalString == string.Empty) ? normalString : newMin.ToString("D" + normalPattern.Length));
                            break;
                        // Seconds are held to 0..59 in the same way.
                        case "s":
                            {
                                int tempInt;
                                if (int.TryParse(normalString, out tempInt))
                                {
                                    newSec = tempInt;
                                    if (newSec < 0)
                                    {
                                        newSec = 0;
                                    }
                                    if (newSec > 59)
                                    {
                                        newSec = GetCorrectInt(newSec, 59);
                                    }
                                }
                            }
                            correctDt = new DateTime(newYear, newMonth, getCorrectDayByMonthYear(newDay, newMonth, newYear), newHour, newMin, newSec);
                            reg = new Regex("s");
                            textString = reg.Replace(textString, (normalString == string.Empty) ? normalString : newMin.ToString("D" + normalPattern.Length));
                            break;
                        case "ss":
                            {
                                int tempInt;
                                if (int.TryParse(normalString, out tempInt))
                                {
                                    newSec = tempInt;
                                    if (newSec < 0)
                                    {
                                        newSec = 0;
                                    }
                                    if (newSec > 59)
                                    {
                                        newSec = GetCorrectInt(newSec, 59);
                                    }
                                }
                            }
                            correctDt = new DateTime(newYear, newMonth, getCorrectDayByMonthYear(newDay, newMonth, newYear), newHour, newMin, newSec);
                            reg = new Regex("ss");
                            textString = reg.Replace(textString, (normalString == string.Empty) ? normalString : newMin.ToString("D" + normalPattern.Length));
                            break;
                        // A designator "P" adds 12 hours when the sum stays below 24, so hour 3
                        // becomes 15 and hour 15 stays 15. The comparison is with the literal "P",
                        // so any other designator text never adds hours.
                        case "t":
                            if (normalString == "P")
                            {
                                if ((newHour + 12) < 24)
                                {
                                    newHour += 12;
                                    correctDt = new DateTime(newYear, newMonth, getCorrectDayByMonthYear(newDay, newMonth, newYear), newHour, newMin, newSec);
                                }
                            }
                            reg = new Regex("t");
                            textString = reg.Replace(textString, normalString);
                            break;
                        // The two-letter field applies the same rule for the literal "PM".
                        case "tt":
                            if (normalString == "PM")
                            {
                                if ((newHour + 12) < 24)
                                {
                                    newHour += 12;
                                    correctDt = new DateTime(newYear, newMonth, getCorrectDayByMonthYear(newDay, newMonth, newYear), newHour, newMin, newSec);
                                }
                            }
                            reg = new Regex("tt");
                            textString = reg.Replace(textString, normalString);
                            break;
                    }
                }
                else
                {
                    // A separator missing from either remaining string ends the method at once
                    // with false, and correctString is still the input.
                    return false;
                }
            }

            // What remains after the last separator is the final field, handled by the same cases
            // once more.
            string lastFrag = newPattern;
            string lastFragTStr = newStr;
            // Same cases as in the loop, applied to lastFrag and lastFragTStr.
            switch (lastFrag)
            {
                case "d":
                    {
                        int tempInt;
                        if (int.TryParse(lastFragTStr, out tempInt))
                        {
                            newDay = tempInt;
                            if (newDay <= 0)
                            {
                                newDay = 1;
                            }
                            if (newDay > 31)
                            {
                                newDay = GetCorrectInt(newDay, 31);
                            }
                        }
                    }
                    correctDt = new DateTime(newYear, newMonth, getCorrectDayByMonthYear(newDay, newMonth, newYear), newHour, newMin, newSec);
                    reg = new Regex("d");
                    textString = reg.Replace(textString, (lastFragTStr == string.Empty) ? lastFragTStr : newDay.ToString("D" + lastFrag.Length));
                    break;
                case "dd":
                    {
                        int tempInt;
                        if (int.TryParse(lastFragTStr, out tempInt))
                        {
                            newDay = tempInt;
                            if (newDay <= 0)
                            {
                                newDay = 1;
                            }
                            if (newDay > 31)
                            {
                                newDay = GetCorrectInt(newDay, 31);
                            }
                        }
                    }
                    correctDt = new DateTime(newYear, newMonth, getCorrectDayByMonthYear(newDay, newMonth, newYear), newHour, newMin, newSec);
                    reg = new Regex("dd");
                    textString = reg.Replace(textString, (lastFragTStr == string.Empty) ? lastFragTStr : newDay.ToString("D" + lastFrag.Length));
                    break;
                case "M":
                    {
                        int tempInt;
                        if (int.TryParse(lastFragTStr, out tempInt))
                        {
                            newMonth = tempInt;
                            if (newMonth <= 0)
                            {
                                newMonth = 1;
                            }
                            if (newMonth > 12)
                            {
                                newMonth = GetCorrectInt(newMonth, 12);
                            }
                        }
                    }
                    correctDt = new DateTime(newYear, newMonth, getCorrectDayByMonthYear(newDay, newMonth, newYear), newHour, newMin, newSec);
                    reg = new Regex("M");
                    textString = reg.Replace(textString, (lastFragTStr == string.Empty) ? lastFragTStr : newMonth.ToString("D" + lastFrag.Length));
                    break;
                case "MM":
                    {
                        int tempInt;
                        if (int.TryParse(lastFragTStr, out tempInt))
                        {
                            newMonth = tempInt;
                            if (newMonth <= 0)
                            {
                                newMonth = 1;
                            }
                            if (newMonth > 12)
                            {
                                newMonth = GetCorrectInt(newMonth, 12);
                            }
                        }
                    }
                    correctDt = new DateTime(newYear, newMonth, getCorrectDayByMonthYear(newDay, newMonth, newYear), newHour, newMin, newSec);
                    reg = new Regex("MM");
                    textString = reg.Replace(textString, (lastFragTStr == string.Empty) ? lastFragTStr : newMonth.ToString("D" + lastFrag.Length));
                    break;
                // A one-letter final year is mapped through the boundary and held to 1..9999 like
                // the longer year tokens.
                case "y":
                    {
                        int tempInt;
                        if (int.TryParse(lastFragTStr, out tempInt))
                        {
                            newYear = getYearWithBoundary(lastFragTStr);
                            if (newYear <= 0)
                            {
                                newYear = 1;
                            }
                            if (newYear > 9999)
                            {
                                newYear = GetCorrectInt(newYear, 9999);
                            }
                        }
                    }
                    correctDt = new DateTime(newYear, newMonth, getCorrectDayByMonthYear(newDay, newMonth, newYear), newHour, newMin, newSec);
                    reg = new Regex("y");
                    textString = reg.Replace(textString, (lastFragTStr == string.Empty) ? lastFragTStr : newYear.ToString("D" + lastFrag.Length));
                    break;
                case "yy":
                    {
                        int tempInt;
                        if (int.TryParse(lastFragTStr, out tempInt))
                        {
                            newYear = getYearWithBoundary(lastFragTStr);
                            if (newYear <= 0)
                            {
                                newYear = 1;
                            }
                            if (newYear > 9999)
                            {
                                newYear = GetCorrectInt(newYear, 9999);
                            }
                        }
                    }
                    correctDt = new DateTime(newYear, newMonth, getCorrectDayByMonthYear(newDay, newMonth, newYear), newHour, newMin, newSec);
                    reg = new Regex("yy");
                    textString = reg.Replace(textString, (lastFragTStr == string.Empty) ? lastFragTStr : newYear.ToString("D" + lastFrag.Length));
                    break;
                case "yyy":
                    {
                        int tempInt;
                        if (int.TryParse(lastFragTStr, out tempInt))
                        {
                            newYear = getYearWithBoundary(lastFragTStr);
                            if (newYear <= 0)
                            {
                                newYear = 1;
                            }
                            if (newYear > 9999)
                            {
                                newYear = GetCorrectInt(newYear, 9999);
                            }
                        }
                    }
                    correctDt = new DateTime(newYear, newMonth, getCorrectDayByMonthYear(newDay, newMonth, newYear), newHour, newMin, newSec);
                    reg = new Regex("yyy");
                    textString = reg.Replace(textString, (lastFragTStr == string.Empty) ? lastFragTStr : newYear.ToString("D" + lastFrag.Length));
                    break;
                case "yyyy":
                    {
                        int tempInt;
                        if (int.TryParse(lastFragTStr, out tempInt))
                        {
                            newYear = getYearWithBoundary(lastFragTStr);
                            if (newYear <= 0)
                            {
                                newYear = 1;
                            }
                            if (newYear > 9999)
                            {
                                newYear = GetCorrectInt(newYear, 9999);
                            }
                        }
                    }
                    correctDt = new DateTime(newYear, newMonth, getCorrectDayByMonthYear(newDay, newMonth, newYear), newHour, newMin, newSec);
                    reg = new Regex("yyyy");
                    textString = reg.Replace(textString, (lastFragTStr == string.Empty) ? lastFragTStr : newYear.ToString("D" + lastFrag.Length));
                    break;
                case "h":
                    {
                        int tempInt;
                        if (int.TryParse(lastFragTStr, out tempInt))
                        {
                            newHour = tempInt;
                            if (newHour < 0)
                            {
                                newHour = 0;
                            }
                            if (newHour > 23)
                            {
                                newHour = GetCorrectInt(newHour, 23);
                            }
                        }
                    }
                    correctDt = new DateTime(newYear, newMonth, getCorrectDayByMonthYear(newDay, newMonth, newYear), newHour, newMin, newSec);
                    reg = new Regex("h");
                    textString = reg.Replace(textString, (lastFragTStr == string.Empty) ? lastFragTStr : newHour.ToString("D" + lastFrag.Length));
                    break;
                case "hh":
                    {
                        int tempInt;
                        if (int.TryParse(lastFragTStr, out tempInt))
                        {
                            newHour = tempInt;
                            if (newHour < 0)
                            {
                                newHour = 0;
                            }
                            if (newHour > 23)
                            {
                                newHour = GetCorrectInt(newHour, 23);
                            }
                        }
                    }
                    correctDt = new DateTime(newYear, newMonth, getCorrectDayByMonthYear(newDay, newMonth, newYear), newHour, newMin, newSec);
                    reg = new Regex("hh");
                    textString = reg.Replace(textString, (lastFragTStr == string.Empty) ? lastFragTStr : newHour.ToString("D" + lastFrag.Length));
                    break;
                case "H":
                    {
                        int tempInt;
                        if (int.TryParse(lastFragTStr, out tempInt))
                        {
                            newHour = tempInt;
                            if (newHour < 0)
                            {
                                newHour = 0;
                            }
                            if (newHour > 23)
                            {
                                newHour = GetCorrectInt(newHour, 23);
                            }
                        }
                    }
                    correctDt = new DateTime(newYear, newMonth, getCorrectDayByMonthYear(newDay, newMonth, newYear), newHour, newMin, newSec);
                    reg = new Regex("H");
                    textString = reg.Replace(textString, (lastFragTStr == string.Empty) ? lastFragTStr : newHour.ToString("D" + lastFrag.Length));
                    break;
                case "HH":
                    {
                        int tempInt;
                        if (int.TryParse(lastFragTStr, out tempInt))
                        {
                            newHour = tempInt;
                            if (newHour < 0)
                            {
                                newHour = 0;
                            }
                            if (newHour > 23)
                            {
                                newHour = GetCorrectInt(newHour, 23);
                            }
                        }
                    }
                    correctDt = new DateTime(newYear, newMonth, getCorrectDayByMonthYear(newDay, newMonth, newYear), newHour, newMin, newSec);
                    reg = new Regex("HH");
                    textString = reg.Replace(textString, (lastFragTStr == string.Empty) ? lastFragTStr : newHour.ToString("D" + lastFrag.Length));
                    break;
                case "m":
                    {
                        int tempInt;
                        if (int.TryParse(lastFragTStr, out tempInt))
                        {
                            newMin = tempInt;
                            if (newMin < 0)
                            {
                                newMin = 0;
                            }
                            if (newMin > 59)
                            {
                                newMin = GetCorrectInt(newMin, 59);
                            }
                        }
                    }
                    correctDt = new DateTime(newYear, newMonth, getCorrectDayByMonthYear(newDay, newMonth, newYear), newHour, newMin, newSec);
                    reg = new Regex("m");
                    textString = reg.Replace(textString, (lastFragTStr == string.Empty) ? lastFragTStr : newMin.ToString("D" + lastFrag.Length));
                    break;
                case "mm":
                    {
                        int tempInt;
                        if (int.TryParse(lastFragTStr, out tempInt))
                        {
                            newMin = tempInt;
                            if (newMin < 0)
                            {
                                newMin = 0;
                            }
                            if (newMin > 59)
                            {
                                newMin = GetCorrectInt(newMin, 59);
                            }
                        }
                    }
                    correctDt = new DateTime(newYear, newMonth, getCorrectDayByMonthYear(newDay, newMonth, newYear), newHour, newMin, newSec);
                    reg = new Regex("mm");
                    textString = reg.Replace(textString, (lastFragTStr == string.Empty) ? lastFragTStr : newMin.ToString("D" + lastFrag.Length));
                    break;
                case "s":
                    {
                        int tempInt;
                        if (int.TryParse(lastFragTStr, out tempInt))
                        {
                            newSec = tempInt;
                            if (newSec < 0)
                            {
                                newSec = 0;
                            }
                            if (newSec > 59)
                            {
                                newSec = GetCorrectInt(newSec, 59);
                            }
                        }
                    }
                    correctDt = new DateTime(newYear, newMonth, getCorrectDayByMonthYear(newDay, newMonth, newYear), newHour, newMin, newSec);
                    reg = new Regex("s");
                    textString = reg.Replace(textString, (lastFragTStr == string.Empty) ? lastFragTStr : newMin.ToString("D" + lastFrag.Length));
                    break;
                case "ss":
                    {
                        int tempInt;
                        if (int.TryParse(lastFragTStr, out tempInt))
                        {
                            newSec = tempInt;
                            if (newSec < 0)
                            {
                                newSec = 0;
                            }
                            if (newSec > 59)
                            {
                                newSec = GetCorrectInt(newSec, 59);
                            }
                        }
                    }
                    correctDt = new DateTime(newYear, newMonth, getCorrectDayByMonthYear(newDay, newMonth, newYear), newHour, newMin, newSec);
                    reg = new Regex("ss");
                    textString = reg.Replace(textString, (lastFragTStr == string.Empty) ? lastFragTStr : newMin.ToString("D" + lastFrag.Length));
                    break;
                // The final-field designator uses the same literal comparison, with the hour
                // seeded from the last accepted text when no hour field was read.
                case "t":
                    if (lastFragTStr == "P")
                    {
                        if ((newHour + 12) < 24)
                        {
                            newHour += 12;
                            correctDt = new DateTime(newYear, newMonth, getCorrectDayByMonthYear(newDay, newMonth, newYear), newHour, newMin, newSec);
                        }
                    }
                    reg = new Regex("t");
                    textString = reg.Replace(textString, lastFragTStr);
                    break;
                case "tt":
                    if (lastFragTStr == "PM")
                    {
                        if ((newHour + 12) < 24)
                        {
                            newHour += 12;
                            correctDt = new DateTime(newYear, newMonth, getCorrectDayByMonthYear(newDay, newMonth, newYear), newHour, newMin, newSec);
                        }
                    }
                    reg = new Regex("tt");
                    textString = reg.Replace(textString, lastFragTStr);
                    break;
            }

            // The bound check runs on the final value. When ShouldFitYearBoundaries is false, the
            // value stays out of range and IsYearInBoundaries becomes false.
            IsYearInBoundaries = isDatetimeBoundariesLieWithin(correctDt, minBorder, maxBorder, out correctDt, ShouldFitYearBoundaries);            
            // The returned text is the value freshly formatted with pattern, so padding and
            // designators come from the format rather than from what was typed.
            correctString = correctDt.ToString(pattern);
            return true;
        }


        /// <summary>
        /// Shortens a number by dropping its last digit until it is no greater than maxValue. 45
        /// with 31 gives 4, and 999 with 12 gives 99 and then 9. A value already within the
        /// maximum, including a negative one, is returned unchanged.
        /// </summary>
        private int GetCorrectInt(int value, int maxValue)
        {
            if (value <= maxValue)
            {
                return value;
            }

            // Each recursive call removes one digit through the string form, and the recursion
            // ends once the value fits.
            return GetCorrectInt(int.Parse(value.ToString().Substring(0, value.ToString().Length - 1)), maxValue);
        }

        /// <summary>
        /// True when value exceeds maxValue. It decides whether a field must be shortened by
        /// GetCorrectInt.
        /// </summary>
        private bool IsIntCorrectionNeeded(int value, int maxValue)
        {
            if (value <= maxValue)
            {
                return false;
            }

            return true;
        }        

        /// <summary>
        /// Rebuilds Mask from formatString and reads the fields of inputString into Day, Month,
        /// Year, Hour, Minute and Second. The walk splits FormatString and the text at each Mask
        /// character. Fields whose format is not a recognised token, and fields that do not parse,
        /// leave their property as it was.
        /// </summary>
        private void setLocalParams(string inputString, string formatString, bool isYearInBoundaries = true)
        {
            #region Local 'correct' month names

            // Thread-culture abbreviations in month order, used to turn an "MMM" field into 1..12.
            List<string> monthsInYear = new List<string>();
            DateTime dt;
            for (int iter = 1; iter <= 12; iter++)
            {
                dt = new DateTime(1212, iter, 11);
                monthsInYear.Add(dt.ToString("MMM"));
            }

            #endregion

            #region Getting local masks

            // A default DateTime formatted with the format shows every numeric field as digits and
            // names in the culture's text, so removing those leaves the separators.
            dt = new DateTime();
            Mask = dt.ToString(formatString);

            List<string> possEls = new List<string>();
            // One morning and one afternoon time give the designators through "tt" and the
            // short-time strings through the one-letter standard format "t".
            DateTime newDt = new DateTime(1212, 1, 11, 11, 11, 11);
            possEls.Add(newDt.ToString("tt"));
            possEls.Add(newDt.ToString("t"));
            newDt = new DateTime(1212, 1, 11, 14, 14, 14);
            possEls.Add(newDt.ToString("tt"));
            possEls.Add(newDt.ToString("t"));

            // Unlike isStringValidDatetime, only whole abbreviations are removed here, not their
            // single letters.
            for (int x = 1; x <= 12; x++)
            {
                newDt = new DateTime(1212, x, 11);
                possEls.Add(newDt.ToString("MMM"));
            }

            for (int j = 0; j < 10; j++)
            {
                possEls.Add(string.Format("{0}", j));
            }

            // Each entry is applied as a regular expression, and whatever it matches is deleted
            // from Mask.
            foreach (string por in possEls)
            {
                Regex reg = new Regex(por);
                Mask = reg.Replace(Mask, "");
            }

            #endregion

            #region Cycle
            //----------------------------------------------------------------------------- Cycle
            string normalFS = FormatString;
            string normalText = inputString;

            string subStrFs, subStrInput;

            // Each separator found in both remaining strings ends one field. The strings keep only
            // what follows it, so fields are read left to right.
            foreach (char maskEl in Mask)
            {
                if (normalFS.IndexOf(maskEl) >= 0 && normalText.IndexOf(maskEl) >= 0)
                {
                    subStrFs = normalFS.Substring(0, normalFS.IndexOf(maskEl));
                    normalFS = normalFS.Substring(normalFS.IndexOf(maskEl) + 1);

                    subStrInput = normalText.Substring(0, normalText.IndexOf(maskEl));
                    normalText = normalText.Substring(normalText.IndexOf(maskEl) + 1);

                    // The field's format text selects the property to write. Any other format text
                    // is skipped.
                    switch (subStrFs)
                    {
                        #region Days
                        case "d":
                            {
                                int tempInt;
                                if (int.TryParse(subStrInput, out tempInt))
                                {
                                    if (Day <= 0)
                                    {
                                        Day = 1;
                                    }
                                    if (Day > 31)
                                    {
                                        Day = GetCorrectInt(Day, 31);
                                    }
                                    // Day takes the parsed number itself.
                                    Day = tempInt;
                                }
                                break;
                            }

                        case "dd":
                            {
                                int tempInt;
                                if (int.TryParse(subStrInput, out tempInt))
                                {
                                    if (Day <= 0)
                                    {
                                        Day = 1;
                                    }
                                    if (Day > 31)
                                    {
                                        Day = GetCorrectInt(Day, 31);
                                    }
                                    Day = tempInt;
                                }
                                break;
                            }
                        #endregion
                        #region Months
                        // Months are held to 1..12, and 13 becomes 1 through GetCorrectInt.
                        case "M":
                            {
                                int tempInt;
                                if (int.TryParse(subStrInput, out tempInt))
                                {
                                    if (tempInt <= 0)
                                    {
                                        tempInt = 1;
                                    }
                                    if (tempInt > 12)
                                    {
                                        tempInt = GetCorrectInt(tempInt, 12);
                                    }
                                    Month = tempInt;
                                }
                                break;
                            }
                        case "MM":
                            {
                                int tempInt;
                                if (int.TryParse(subStrInput, out tempInt))
                                {
                                    if (tempInt <= 0)
                                    {
                                        tempInt = 1;
                                    }
                                    if (tempInt > 12)
                                    {
                                        tempInt = GetCorrectInt(tempInt, 12);
                                    }
                                    Month = tempInt;
                                }
                                break;
                            }
                        // A name is cut to three characters and looked up among the abbreviations.
                        // An unknown name sets Month to 1.
                        case "MMM":
                            {
                                int targetMont = 1;
                                if (subStrInput.Length > 3)
                                {
                                    subStrInput = subStrInput.Substring(0, 3);
                                }
                                if (monthsInYear.Contains(subStrInput))
                                {
                                    targetMont = monthsInYear.IndexOf(subStrInput) + 1;
                                }
                                Month = targetMont;
                                break;
                            }
                        #endregion
                        #region Years
                        // Year is stored as the parsed number held to 1..9999 without
                        // getYearWithBoundary, so a field "7" sets Year to 7.
                        case "y":
                            {
                                int tempInt;
                                if (int.TryParse(subStrInput, out tempInt))
                                {
                                    Year = tempInt;
                                    if (tempInt <= 0)
                                    {
                                        tempInt = 1;
                                    }
                                    if (tempInt > 9999)
                                    {
                                        tempInt = GetCorrectInt(tempInt, 9999);
                                    }
                                    Year = tempInt;
                                }
                                break;
                            }
                        // A "yy" field also stores the two-digit number itself rather than the
                        // expanded year, and slightBiasCheck starts from this Year.
                        case "yy":
                            {
                                int tempInt;
                                if (int.TryParse(subStrInput, out tempInt))
                                {
                                    if (tempInt <= 0)
                                    {
                                        tempInt = 1;
                                    }
                                    if (tempInt > 9999)
                                    {
                                        tempInt = GetCorrectInt(tempInt, 9999);
                                    }
                                    Year = tempInt;
                                }
                                break;
                            }
                        case "yyy":
                            {
                                int tempInt;
                                if (int.TryParse(subStrInput, out tempInt))
                                {
                                    if (tempInt <= 0)
                                    {
                                        tempInt = 1;
                                    }
                                    if (tempInt > 9999)
                                    {
                                        tempInt = GetCorrectInt(tempInt, 9999);
                                    }
                                    Year = tempInt;
                                }
                                break;
                            }
                        case "yyyy":
                            {
                                int tempInt;
                                if (int.TryParse(subStrInput, out tempInt))
                                {
                                    if (tempInt <= 0)
                                    {
                                        tempInt = 1;
                                    }
                                    if (tempInt > 9999)
                                    {
                                        tempInt = GetCorrectInt(tempInt, 9999);
                                    }
                                    Year = tempInt;
                                }
                                break;
                            }
                        #endregion
                        #region Hours
                        // Hour keeps the number as typed and held to 0..23. A PM designator does
                        // not shift it here.
                        case "h":
                            {
                                int tempInt;
                                if (int.TryParse(subStrInput, out tempInt))
                                {
                                    if (tempInt < 0)
                                    {
                                        tempInt = 0;
                                    }
                                    if (tempInt > 23)
                                    {
                                        tempInt = GetCorrectInt(tempInt, 23);
                                    }
                                    Hour = tempInt;
                                }
                                break;
                            }
                        case "hh":
                            {
                                int tempInt;
                                if (int.TryParse(subStrInput, out tempInt))
                                {
                                    if (tempInt < 0)
                                    {
                                        tempInt = 0;
                                    }
                                    if (tempInt > 23)
                                    {
                                        tempInt = GetCorrectInt(tempInt, 23);
                                    }
                                    Hour = tempInt;
                                }
                                break;
                            }
                        case "H":
                            {
                                int tempInt;
                                if (int.TryParse(subStrInput, out tempInt))
                                {
                                    if (tempInt < 0)
                                    {
                                        tempInt = 0;
                                    }
                                    if (tempInt > 23)
                                    {
                                        tempInt = GetCorrectInt(tempInt, 23);
                                    }
                                    Hour = tempInt;
                                }
                                break;
                            }
                        case "HH":
                            {
                                int tempInt;
                                if (int.TryParse(subStrInput, out tempInt))
                                {
                                    if (tempInt < 0)
                                    {
                                        tempInt = 0;
                                    }
                                    if (tempInt > 23)
                                    {
                                        tempInt = GetCorrectInt(tempInt, 23);
                                    }
                                    Hour = tempInt;
                                }
                                break;
                            }
                        #endregion
                        #region Minutes
                        // Minutes are held to 0..59, with 75 becoming 7.
                        case "m":
                            {
                                int tempInt;
                                if (int.TryParse(subStrInput, out tempInt))
                                {
                                    if (tempInt < 0)
                                    {
                                        tempInt = 0;
                                    }
                                    if (tempInt > 59)
                                    {
                                        tempInt = GetCorrectInt(tempInt, 59);
                                    }
                                    Minute = tempInt;
                                }
                                break;
                            }
                        case "mm":
                            {
                                int tempInt;
                                if (int.TryParse(subStrInput, out tempInt))
                                {
                                    if (tempInt < 0)
                                    {
                                        tempInt = 0;
                                    }
                                    if (tempInt > 59)
                                    {
                                        tempInt = GetCorrectInt(tempInt, 59);
                                    }
                                    Minute = tempInt;
                                }
                                break;
                            }
                        #endregion
                        #region Seconds
                        // Seconds are held to 0..59 the same way.
                        case "s":
                            {
                                int tempInt;
                                if (int.TryParse(subStrInput, out tempInt))
                                {
                                    if (tempInt < 0)
                                    {
                                        tempInt = 0;
                                    }
                                    if (tempInt > 59)
                                    {
                                        tempInt = GetCorrectInt(tempInt, 59);
                                    }
                                    Second = tempInt;
                                }
                                break;
                            }
                        case "ss":
                            {
                                int tempInt;
                                if (int.TryParse(subStrInput, out tempInt))
                                {
                                    if (tempInt < 0)
                                    {
                                        tempInt = 0;
                                    }
                                    if (tempInt > 59)
                                    {
                                        tempInt = GetCorrectInt(tempInt, 59);
                                    }
                                    Second = tempInt;
                                }
                                break;
                            }
                            #endregion
                    }
                }

            }
            //-----------------------------------------------------------------------------
            #endregion

            string subStrFsW, subStrInputW;

            #region Rest Elems
            // The text after the last separator is the final field and is read by the same switch.
            subStrFsW = normalFS;
            subStrInputW = normalText;
            {
                // Same cases as in the walk, applied to the remaining format and text.
                switch (subStrFsW)
                {
                    #region Days
                    case "d":
                        {
                            int tempInt;
                            if (int.TryParse(subStrInputW, out tempInt))
                            {
                                if (Day <= 0)
                                {
                                    Day = 1;
                                }
                                if (Day > 31)
                                {
                                    Day = GetCorrectInt(Day, 31);
                                }
                                Day = tempInt;
                            }
                            break;
                        }

                    case "dd":
                        {
                            int tempInt;
                            if (int.TryParse(subStrInputW, out tempInt))
                            {
                                if (Day <= 0)
                                {
                                    Day = 1;
                                }
                                if (Day > 31)
                                {
                                    Day = GetCorrectInt(Day, 31);
                                }
                                Day = tempInt;
                            }
                            break;
                        }
                    #endregion
                    #region Months
                    case "M":
                        {
                            int tempInt;
                            if (int.TryParse(subStrInputW, out tempInt))
                            {
                                if (tempInt <= 0)
                                {
                                    tempInt = 1;
                                }
                                if (tempInt > 12)
                                {
                                    tempInt = GetCorrectInt(tempInt, 12);
                                }
                                Month = tempInt;
                            }
                            break;
                        }
                    case "MM":
                        {
                            int tempInt;
                            if (int.TryParse(subStrInputW, out tempInt))
                            {
                                if (tempInt <= 0)
                                {
                                    tempInt = 1;
                                }
                                if (tempInt > 12)
                                {
                                    tempInt = GetCorrectInt(tempInt, 12);
                                }
                                Month = tempInt;
                            }
                            break;
                        }
                    case "MMM":
                        {
                            int targetMont = 1;
                            if (subStrInputW.Length > 3)
                            {
                                subStrInputW = subStrInputW.Substring(0, 3);
                            }
                            if (monthsInYear.Contains(subStrInputW))
                            {
                                targetMont = monthsInYear.IndexOf(subStrInputW) + 1;
                            }
                            Month = targetMont;
                            break;
                        }
                    #endregion
                    #region Years
                    case "y":
                        {
                            int tempInt;
                            if (int.TryParse(subStrInputW, out tempInt))
                            {
                                Year = tempInt;
                                if (tempInt <= 0)
                                {
                                    tempInt = 1;
                                }
                                if (tempInt > 9999)
                                {
                                    tempInt = GetCorrectInt(tempInt, 9999);
                                }
                                Year = tempInt;
                            }
                            break;
                        }
                    case "yy":
                        {
                            int tempInt;
                            if (int.TryParse(subStrInputW, out tempInt))
                            {
                                if (tempInt <= 0)
                                {
                                    tempInt = 1;
                                }
                                if (tempInt > 9999)
                                {
                                    tempInt = GetCorrectInt(tempInt, 9999);
                                }
                                Year = tempInt;
                            }
                            break;
                        }
                    case "yyy":
                        {
                            int tempInt;
                            if (int.TryParse(subStrInputW, out tempInt))
                            {
                                if (tempInt <= 0)
                                {
                                    tempInt = 1;
                                }
                                if (tempInt > 9999)
                                {
                                    tempInt = GetCorrectInt(tempInt, 9999);
                                }
                                Year = tempInt;
                            }
                            break;
                        }
                    case "yyyy":
                        {
                            int tempInt;
                            if (int.TryParse(subStrInputW, out tempInt))
                            {
                                if (tempInt <= 0)
                                {
                                    tempInt = 1;
                                }
                                if (tempInt > 9999)
                                {
                                    tempInt = GetCorrectInt(tempInt, 9999);
                                }
                                Year = tempInt;
                            }
                            break;
                        }
                    #endregion
                    #region Hours
                    case "h":
                        {
                            int tempInt;
                            if (int.TryParse(subStrInputW, out tempInt))
                            {
                                if (tempInt < 0)
                                {
                                    tempInt = 0;
                                }
                                if (tempInt > 23)
                                {
                                    tempInt = GetCorrectInt(tempInt, 23);
                                }
                                Hour = tempInt;
                            }
                            break;
                        }
                    case "hh":
                        {
                            int tempInt;
                            if (int.TryParse(subStrInputW, out tempInt))
                            {
                                if (tempInt < 0)
                                {
                                    tempInt = 0;
                                }
                                if (tempInt > 23)
                                {
                                    tempInt = GetCorrectInt(tempInt, 23);
                                }
                                Hour = tempInt;
                            }
                            break;
                        }
                    case "H":
                        {
                            int tempInt;
                            if (int.TryParse(subStrInputW, out tempInt))
                            {
                                if (tempInt < 0)
                                {
                                    tempInt = 0;
                                }
                                if (tempInt > 23)
                                {
                                    tempInt = GetCorrectInt(tempInt, 23);
                                }
                                Hour = tempInt;
                            }
                            break;
                        }
                    case "HH":
                        {
                            int tempInt;
                            if (int.TryParse(subStrInputW, out tempInt))
                            {
                                if (tempInt < 0)
                                {
                                    tempInt = 0;
                                }
                                if (tempInt > 23)
                                {
                                    tempInt = GetCorrectInt(tempInt, 23);
                                }
                                Hour = tempInt;
                            }
                            break;
                        }
                    #endregion
                    #region Minutes
                    case "m":
                        {
                            int tempInt;
                            if (int.TryParse(subStrInputW, out tempInt))
                            {
                                if (tempInt < 0)
                                {
                                    tempInt = 0;
                                }
                                if (tempInt > 59)
                                {
                                    tempInt = GetCorrectInt(tempInt, 59);
                                }
                                Minute = tempInt;
                            }
                            break;
                        }
                    case "mm":
                        {
                            int tempInt;
                            if (int.TryParse(subStrInputW, out tempInt))
                            {
                                if (tempInt < 0)
                                {
                                    tempInt = 0;
                                }
                                if (tempInt > 59)
                                {
                                    tempInt = GetCorrectInt(tempInt, 59);
                                }
                                Minute = tempInt;
                            }
                            break;
                        }
                    #endregion
                    #region Seconds
                    case "s":
                        {
                            int tempInt;
                            if (int.TryParse(subStrInputW, out tempInt))
                            {
                                if (tempInt < 0)
                                {
                                    tempInt = 0;
                                }
                                if (tempInt > 59)
                                {
                                    tempInt = GetCorrectInt(tempInt, 59);
                                }
                                Second = tempInt;
                            }
                            break;
                        }
                    case "ss":
                        {
                            int tempInt;
                            if (int.TryParse(subStrInputW, out tempInt))
                            {
                                if (tempInt < 0)
                                {
                                    tempInt = 0;
                                }
                                if (tempInt > 59)
                                {
                                    tempInt = GetCorrectInt(tempInt, 59);
                                }
                                Second = tempInt;
                            }
                            break;
                        }
                        #endregion
                }
            }
            #endregion
        }

        #region Навигационка
        /// <summary>
        /// Handles Up and Down for the field at the caret and swallows Insert. Each arrow first
        /// normalizes the whole text through stringValueCorrector and restores the caret, shifted
        /// by any change in length. getStringToChange then steps the field. The step is applied
        /// only when the selection already covers that field, so a bare caret gets its field
        /// selected on the first press and changed on the next.
        /// </summary>
        private void DatetimeCntrol_PreviewKeyDown(object sender, KeyEventArgs e)
        {            
            // The sender is the control itself, and mainTBox is the box being edited.
            var targetTb = ((DatetimeControl)sender).mainTBox;
            var textBeforeManipulation = targetTb.Text;
            var tBoxTextLenght = targetTb.Text.Length;
            var caretBeforeManipulation = targetTb.SelectionStart;
            var selLenght = targetTb.SelectionLength;

            if (e.Key == Key.Up)
            {
                // Marked handled so the text box does not also move the caret for the arrow.
                e.Handled = true;

                if (m_recursiveSelStSettingController)
                {
                    try
                    {
                        m_recursiveSelStSettingController = false;
                        // Both flags are cleared, so the text, value and selection writes below do
                        // not run the change or selection callbacks.
                        m_processManager = false;
                        int svSt = targetTb.SelectionStart, svLen = targetTb.SelectionLength;
                        int chLen = targetTb.Text.Length;
                        string correctString;
                        string textString;
                        // Normalization comes first, so stepping starts from a parseable, bounded
                        // text. With a minute field of "75", for example, the text is rewritten
                        // with minute 07 before the step.
                        if (stringValueCorrector(Mask, FormatString, targetTb.Text, MinDate, MaxDate, out correctString, out textString))
                        {                            
                            DatetimeText = correctString;
                            targetTb.Text = correctString;
                            ValueDateTime =
                                DateTime.ParseExact(correctString, FormatString, IsFormatStringSystem ? CurrentCulture : CultureInfo.CurrentCulture);
                            setLocalParams(correctString, FormatString);
                            m_lastCorrectString = correctString;
                        }

                        // The caret moves by the change in length, so a field that changed width
                        // before the caret leaves the caret in the same field.
                        chLen = targetTb.Text.Length - chLen;
                        targetTb.SelectionStart = Math.Max(0, svSt + chLen);
                        targetTb.SelectionLength = svLen;

                        // The separator count is refreshed from the restored caret, so isFieldLeft
                        // does not treat this move as leaving a field.
                        setLeftMaskNums(targetTb);                                
                        int selStart = targetTb.SelectionStart;
                        selLenght = targetTb.SelectionLength;                       
                        
                        // The number of separators left of the caret chooses the field to step,
                        // with 0 meaning the first field.
                        int leftNums = getLeftMaskNums(targetTb);                              

                        int partSelLeng, partSelSt;
                        string editedStr;
                        // The last argument true steps up. editedStr is computed even when the
                        // step is not applied, and it still supplies the selection bounds below.
                        getStringToChange(targetTb, Mask, leftNums, out partSelLeng, out partSelSt, out editedStr, true);
                        
                        // The step is applied when the selection length equals the field length,
                        // exceeds it by one, or is one less but not zero. An empty selection fails
                        // every case, so the press only selects the field.
                        if (targetTb.SelectionLength == partSelLeng || targetTb.SelectionLength == (partSelLeng + 1) || (targetTb.SelectionLength == partSelLeng - 1 && targetTb.SelectionLength != 0))
                        {
                            DatetimeText = editedStr;
                            targetTb.Text = editedStr;
                            DateTime currDt;                  
                            if (!DateTime.TryParseExact(editedStr, FormatString, IsFormatStringSystem ? CurrentCulture : CultureInfo.CurrentCulture, DateTimeStyles.None, out currDt))
                            {                        
                                // A stepped date can be invalid for its month, for example after
                                // moving the month of "31.01.2021" up to "31.02.2021". The day
                                // digits are then replaced with 30, then 29, then 28 until the
                                // text parses. For that text the tries are "30.02.2021" and
                                // "29.02.2021", both failing in a non-leap year, and then
                                // "28.02.2021". The day is located by walking Mask to the
                                // "dd" field of the text. Formats without "dd" skip the
                                // repair.
                                if (FormatString.IndexOf("dd") >= 0)
                                {
                                    int dayIdx = getDayTextIndex(editedStr);
                                    // The parsed old digits are replaced at once. Exactly two
                                    // characters at dayIdx are overwritten, which matches the
                                    // fixed two-digit width of "dd".
                                    int inDayDig = int.Parse(editedStr.Substring(dayIdx, 2));
                                    inDayDig = 30;
                                    editedStr = editedStr.Substring(0, dayIdx) + inDayDig.ToString() +
                                                editedStr.Substring(dayIdx + 2);
                                    if (DateTime.TryParseExact(editedStr, FormatString, IsFormatStringSystem ? CurrentCulture : CultureInfo.CurrentCulture, DateTimeStyles.None, out currDt))
                                    {
                                        targetTb.Text = editedStr;
                                    }
                                    else
                                    {
                                        inDayDig = int.Parse(editedStr.Substring(dayIdx, 2));
                                        inDayDig = 29;
                                        editedStr = editedStr.Substring(0, dayIdx) + inDayDig.ToString() +
                                                    editedStr.Substring(dayIdx + 2);
                                        if (DateTime.TryParseExact(editedStr, FormatString, IsFormatStringSystem ? CurrentCulture : CultureInfo.CurrentCulture, DateTimeStyles.None, out currDt))
                                        {
                                            targetTb.Text = editedStr;
                                        }
                                        else
                                        {
                                            inDayDig = int.Parse(editedStr.Substring(dayIdx, 2));
                                            inDayDig = 28;
                                            editedStr = editedStr.Substring(0, dayIdx) + inDayDig.ToString() +
                                                        editedStr.Substring(dayIdx + 2);
                                            // The last try uses ParseExact, which throws if day 28
                                            // still does not parse. The finally block below still
                                            // restores both flags.
                                            currDt = DateTime.ParseExact(editedStr, FormatString, IsFormatStringSystem ? CurrentCulture : CultureInfo.CurrentCulture);
                                            targetTb.Text = editedStr;
                                        }
                                    }

                                }
                            }

                            // The stepped value is held to the bounds. With fitting off it is
                            // kept, and IsYearInBoundaries turns false.
                            IsYearInBoundaries = isDatetimeBoundariesLieWithin(currDt, MinDate, MaxDate, out currDt, ShouldFitYearBoundaries);
                                                
                            // When parsing failed and no day repair ran, currDt is still the
                            // default year-1 value from TryParseExact, so this replaces it with
                            // m_lastSuccessBzz. Any other result becomes the new fallback.
                            if (currDt.Year < 2)
                            {
                                currDt = m_lastSuccessBzz;
                            }
                            else
                            {
                                m_lastSuccessBzz = currDt;
                            }
                            // If fitting, the fallback or the repair changed the value, the text
                            // is rewritten to the formatted value.
                            if (currDt.ToString(FormatString) != editedStr)
                            {
                                DatetimeText = currDt.ToString(FormatString);
                                targetTb.Text = currDt.ToString(FormatString);
                            }
                            // Written while m_processManager is false, so onDateTimeChanged does
                            // not format the text again.
                            ValueDateTime = currDt;
                            // The parts and the fallback text come from editedStr, the stepped
                            // text, even when the box now shows a fitted text.
                            setLocalParams(editedStr, FormatString);
                            m_lastCorrectString = editedStr;
                        }

                        // When the step changed the text length and no selection existed before
                        // stepping, Up shortens the new selection by one character.
                        if ((tBoxTextLenght != editedStr.Length) && (selLenght == 0))
                        {
                            partSelLeng -= 1;
                        }

                        // The stepped field, or the field at the caret when no step was applied,
                        // ends selected and ready for the next press.
                        targetTb.SelectionStart = partSelSt;
                        targetTb.SelectionLength = partSelLeng;
                    }
                    finally
                    {
                        // Restored even if a parse throws, so later selection and text changes are
                        // processed.
                        m_recursiveSelStSettingController = true;
                        m_processManager = true;
                    }
                }
            }

            // Mirror of the Up branch with isUp false. Down also starts currDt from
            // m_lastSuccessBzz but never updates it, and the year check sits inside the
            // failed-parse branch.
            if (e.Key == Key.Down)
            {
                e.Handled = true;

                if (m_recursiveSelStSettingController)
                {
                    try
                    {
                        m_recursiveSelStSettingController = false;
                        m_processManager = false;

                        int svSt = targetTb.SelectionStart, svLen = targetTb.SelectionLength;
                        int chLen = targetTb.Text.Length;
                        string correctString;
                        string textString;
                        // The same normalization as for Up runs before every Down step.
                        if (stringValueCorrector(Mask, FormatString, targetTb.Text, MinDate, MaxDate, out correctString, out textString))
                        {                            
                            DatetimeText = correctString;
                            targetTb.Text = correctString;
                            ValueDateTime =
                                DateTime.ParseExact(correctString, FormatString, IsFormatStringSystem ? CurrentCulture : CultureInfo.CurrentCulture);
                            setLocalParams(correctString, FormatString);
                            m_lastCorrectString = correctString;
                        }

                        chLen = targetTb.Text.Length - chLen;
                        targetTb.SelectionStart = Math.Max(0, svSt + chLen);
                        targetTb.SelectionLength = svLen;

                        setLeftMaskNums(targetTb);                                
                        int selStart = targetTb.SelectionStart;
                        selLenght = targetTb.SelectionLength;                               

                        int leftNums = getLeftMaskNums(targetTb);                                

                        int partSelLeng, partSelSt;
                        string editedStr;
                        // The last argument false makes getStringToChange step the field down.
                        getStringToChange(targetTb, Mask, leftNums, out partSelLeng, out partSelSt, out editedStr, false);
                        
                        if (targetTb.SelectionLength == partSelLeng || targetTb.SelectionLength == (partSelLeng + 1) || (targetTb.SelectionLength == partSelLeng - 1 && targetTb.SelectionLength != 0))
                        {
                            DatetimeText = editedStr;
                            targetTb.Text = editedStr;
                            // TryParseExact overwrites this start value with the default when it
                            // fails, and the year check just below then puts m_lastSuccessBzz
                            // back.
                            DateTime currDt = m_lastSuccessBzz;                  
                            if (!DateTime.TryParseExact(editedStr, FormatString, IsFormatStringSystem ? CurrentCulture : CultureInfo.CurrentCulture, DateTimeStyles.None, out currDt))
                            {
                                // Runs only after a failed parse, so a successful parse is never
                                // replaced by the fallback.
                                if (currDt.Year < 2)
                                {
                                    currDt = m_lastSuccessBzz;
                                }

                                if (FormatString.IndexOf("dd") >= 0)
                                {
                                    int dayIdx = getDayTextIndex(editedStr);
                                    int inDayDig = int.Parse(editedStr.Substring(dayIdx, 2));
                                    inDayDig = 30;
                                    editedStr = editedStr.Substring(0, dayIdx) + inDayDig.ToString() +
                                                editedStr.Substring(dayIdx + 2);
                                    if (DateTime.TryParseExact(editedStr, FormatString, IsFormatStringSystem ? CurrentCulture : CultureInfo.CurrentCulture, DateTimeStyles.None, out currDt))
                                    {
                                        targetTb.Text = editedStr;
                                    }
                                    else
                                    {
                                        inDayDig = int.Parse(editedStr.Substring(dayIdx, 2));
                                        inDayDig = 29;
                                        editedStr = editedStr.Substring(0, dayIdx) + inDayDig.ToString() +
                                                    editedStr.Substring(dayIdx + 2);
                                        if (DateTime.TryParseExact(editedStr, FormatString, IsFormatStringSystem ? CurrentCulture : CultureInfo.CurrentCulture, DateTimeStyles.None, out currDt))
                                        {
                                            targetTb.Text = editedStr;
                                        }
                                        else
                                        {
                                            inDayDig = int.Parse(editedStr.Substring(dayIdx, 2));
                                            inDayDig = 28;
                                            editedStr = editedStr.Substring(0, dayIdx) + inDayDig.ToString() +
                                                        editedStr.Substring(dayIdx + 2);
                                            currDt = DateTime.ParseExact(editedStr, FormatString, IsFormatStringSystem ? CurrentCulture : CultureInfo.CurrentCulture);
                                            targetTb.Text = editedStr;
                                        }
                                    }

                                }

                            }

                            // Bounds are applied as in the Up branch, and IsYearInBoundaries
                            // reports whether the result was kept out of range.
                            IsYearInBoundaries = isDatetimeBoundariesLieWithin(currDt, MinDate, MaxDate, out currDt, ShouldFitYearBoundaries);
                            if (currDt.ToString(FormatString) != editedStr)
                            {
                                DatetimeText = currDt.ToString(FormatString);
                                targetTb.Text = currDt.ToString(FormatString);
                            }
                            ValueDateTime = currDt;
                            setLocalParams(editedStr, FormatString);
                            m_lastCorrectString = editedStr;
                        }

                        // Where Up shortens the selection in this case, Down lengthens it by one
                        // character.
                        if ((tBoxTextLenght != editedStr.Length) && (selLenght == 0))
                        {
                            partSelLeng += 1;
                        }

                        targetTb.SelectionStart = partSelSt;
                        targetTb.SelectionLength = partSelLeng;
                    }
                    finally
                    {
                        m_recursiveSelStSettingController = true;
                        m_processManager = true;
                    }
                }
            }

            // Insert is swallowed, so the user cannot flip the overtype state that setOvertypeMode
            // tracks.
            if (e.Key == Key.Insert)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Performs the same Up and Down stepping as the key handler, driven by the mouse wheel
        /// with a Key instead of event arguments. Nothing is marked handled here, and Insert is not
        /// handled. Neither branch checks the year against m_lastSuccessBzz.
        /// </summary>
        private void DatetimeCntrol_PreviewKeyDown(object sender, Key e)
        {            
            var targetTb = ((DatetimeControl)sender).mainTBox;
            var textBeforeManipulation = targetTb.Text;
            var tBoxTextLenght = targetTb.Text.Length;
            var caretBeforeManipulation = targetTb.SelectionStart;
            var selLenght = targetTb.SelectionLength;

            // The Up path matches the key handler up to the point where the stepped value is
            // parsed.
            if (e == Key.Up)
            {
                if (m_recursiveSelStSettingController)
                {
                    try
                    {
                        m_recursiveSelStSettingController = false;
                        m_processManager = false;
                        int svSt = targetTb.SelectionStart, svLen = targetTb.SelectionLength;
                        int chLen = targetTb.Text.Length;
                        string correctString;
                        string textString;
                        // Normalizes through stringValueCorrector before stepping, as the key
                        // handler does.
                        if (stringValueCorrector(Mask, FormatString, targetTb.Text, MinDate, MaxDate, out correctString, out textString))
                        {                            
                            DatetimeText = correctString;
                            targetTb.Text = correctString;
                            ValueDateTime =
                                DateTime.ParseExact(correctString, FormatString, IsFormatStringSystem ? CurrentCulture : CultureInfo.CurrentCulture);
                            setLocalParams(correctString, FormatString);
                            m_lastCorrectString = correctString;
                        }

                        chLen = targetTb.Text.Length - chLen;
                        targetTb.SelectionStart = Math.Max(0, svSt + chLen);
                        targetTb.SelectionLength = svLen;

                        setLeftMaskNums(targetTb);                                
                        int selStart = targetTb.SelectionStart;
                        selLenght = targetTb.SelectionLength;                               

                        int leftNums = getLeftMaskNums(targetTb);                                

                        int partSelLeng, partSelSt;
                        string editedStr;
                        // Steps the field at the caret up, and the selection test below decides
                        // whether to apply it.
                        getStringToChange(targetTb, Mask, leftNums, out partSelLeng, out partSelSt, out editedStr, true);
                        
                        if (targetTb.SelectionLength == partSelLeng || targetTb.SelectionLength == (partSelLeng + 1) || (targetTb.SelectionLength == partSelLeng - 1 && targetTb.SelectionLength != 0))
                        {
                            DatetimeText = editedStr;
                            targetTb.Text = editedStr;
                            DateTime currDt;
                            // Unlike the key handler, no year check against m_lastSuccessBzz
                            // follows a failed parse here.
                            if (!DateTime.TryParseExact(editedStr, FormatString, IsFormatStringSystem ? CurrentCulture : CultureInfo.CurrentCulture, DateTimeStyles.None, out currDt))
                            {
                                // Same day repair as the key handler: 30, then 29, then 28,
                                // located through getDayTextIndex.
                                if (FormatString.IndexOf("dd") >= 0)
                                {
                                    int dayIdx = getDayTextIndex(editedStr);
                                    int inDayDig = int.Parse(editedStr.Substring(dayIdx, 2));
                                    inDayDig = 30;
                                    editedStr = editedStr.Substring(0, dayIdx) + inDayDig.ToString() +
                                                editedStr.Substring(dayIdx + 2);
                                    if (DateTime.TryParseExact(editedStr, FormatString, IsFormatStringSystem ? CurrentCulture : CultureInfo.CurrentCulture, DateTimeStyles.None, out currDt))
                                    {
                                        targetTb.Text = editedStr;
                                    }
                                    else
                                    {
                                        inDayDig = int.Parse(editedStr.Substring(dayIdx, 2));
                                        inDayDig = 29;
                                        editedStr = editedStr.Substring(0, dayIdx) + inDayDig.ToString() +
                                                    editedStr.Substring(dayIdx + 2);
                                        if (DateTime.TryParseExact(editedStr, FormatString, IsFormatStringSystem ? CurrentCulture : CultureInfo.CurrentCulture, DateTimeStyles.None, out currDt))
                                        {
                                            targetTb.Text = editedStr;
                                        }
                                        else
                                        {
                                            inDayDig = int.Parse(editedStr.Substring(dayIdx, 2));
                                            inDayDig = 28;
                                            editedStr = editedStr.Substring(0, dayIdx) + inDayDig.ToString() +
                                                        editedStr.Substring(dayIdx + 2);
                                            currDt = DateTime.ParseExact(editedStr, FormatString, IsFormatStringSystem ? CurrentCulture : CultureInfo.CurrentCulture);
                                            targetTb.Text = editedStr;
                                        }
                                    }

                                }

                            }

                            // The stepped value is fitted into the bounds, and IsYearInBoundaries
                            // is updated.
                            IsYearInBoundaries = isDatetimeBoundariesLieWithin(currDt, MinDate, MaxDate, out currDt, ShouldFitYearBoundaries);
                            if (currDt.ToString(FormatString) != editedStr)
                            {
                                DatetimeText = currDt.ToString(FormatString);
                                targetTb.Text = currDt.ToString(FormatString);
                            }
                            ValueDateTime = currDt;
                            setLocalParams(editedStr, FormatString);
                            m_lastCorrectString = editedStr;
                        }

                        // Shortens the selection by one when the text length changed and nothing
                        // was selected before the step.
                        if ((tBoxTextLenght != editedStr.Length) && (selLenght == 0))
                        {
                            partSelLeng -= 1;
                        }

                        targetTb.SelectionStart = partSelSt;
                        targetTb.SelectionLength = partSelLeng;
                    }
                    finally
                    {
                        m_recursiveSelStSettingController = true;
                        m_processManager = true;
                    }
                }
            }

            // The Down path mirrors the Up path with isUp false.
            if (e == Key.Down)
            {
                if (m_recursiveSelStSettingController)
                {
                    try
                    {
                        m_recursiveSelStSettingController = false;
                        m_processManager = false;

                        int svSt = targetTb.SelectionStart, svLen = targetTb.SelectionLength;
                        int chLen = targetTb.Text.Length;
                        string correctString;
                        string textString;
                        if (stringValueCorrector(Mask, FormatString, targetTb.Text, MinDate, MaxDate, out correctString, out textString))
                        {                            
                            DatetimeText = correctString;
                            targetTb.Text = correctString;
                            ValueDateTime =
                                DateTime.ParseExact(correctString, FormatString, IsFormatStringSystem ? CurrentCulture : CultureInfo.CurrentCulture);
                            setLocalParams(correctString, FormatString);
                            m_lastCorrectString = correctString;
                        }

                        chLen = targetTb.Text.Length - chLen;
                        targetTb.SelectionStart = Math.Max(0, svSt + chLen);
                        targetTb.SelectionLength = svLen;

                        setLeftMaskNums(targetTb);                                
                        int selStart = targetTb.SelectionStart;
                        selLenght = targetTb.SelectionLength;                                

                        int leftNums = getLeftMaskNums(targetTb);                                

                        int partSelLeng, partSelSt;
                        string editedStr;
                        getStringToChange(targetTb, Mask, leftNums, out partSelLeng, out partSelSt, out editedStr, false);
                        
                        if (targetTb.SelectionLength == partSelLeng || targetTb.SelectionLength == (partSelLeng + 1) || (targetTb.SelectionLength == partSelLeng - 1 && targetTb.SelectionLength != 0))
                        {
                            DatetimeText = editedStr;
                            targetTb.Text = editedStr;
                            DateTime currDt;
                            // A failed parse goes to the day repair when the format has "dd".
                            // Otherwise currDt stays at the default value before fitting.
                            if (!DateTime.TryParseExact(editedStr, FormatString, IsFormatStringSystem ? CurrentCulture : CultureInfo.CurrentCulture, DateTimeStyles.None, out currDt))
                            {
                                if (FormatString.IndexOf("dd") >= 0)
                                {
                                    int dayIdx = getDayTextIndex(editedStr);
                                    int inDayDig = int.Parse(editedStr.Substring(dayIdx, 2));
                                    inDayDig = 30;
                                    editedStr = editedStr.Substring(0, dayIdx) + inDayDig.ToString() +
                                                editedStr.Substring(dayIdx + 2);
                                    if (DateTime.TryParseExact(editedStr, FormatString, IsFormatStringSystem ? CurrentCulture : CultureInfo.CurrentCulture, DateTimeStyles.None, out currDt))
                                    {
                                        targetTb.Text = editedStr;
                                    }
                                    else
                                    {
                                        inDayDig = int.Parse(editedStr.Substring(dayIdx, 2));
                                        inDayDig = 29;
                                        editedStr = editedStr.Substring(0, dayIdx) + inDayDig.ToString() +
                                                    editedStr.Substring(dayIdx + 2);
                                        if (DateTime.TryParseExact(editedStr, FormatString, IsFormatStringSystem ? CurrentCulture : CultureInfo.CurrentCulture, DateTimeStyles.None, out currDt))
                                        {
                                            targetTb.Text = editedStr;
                                        }
                                        else
                                        {
                                            inDayDig = int.Parse(editedStr.Substring(dayIdx, 2));
                                            inDayDig = 28;
                                            editedStr = editedStr.Substring(0, dayIdx) + inDayDig.ToString() +
                                                        editedStr.Substring(dayIdx + 2);
                                            currDt = DateTime.ParseExact(editedStr, FormatString, IsFormatStringSystem ? CurrentCulture : CultureInfo.CurrentCulture);
                                            targetTb.Text = editedStr;
                                        }
                                    }

                                }
                            }

                            IsYearInBoundaries = isDatetimeBoundariesLieWithin(currDt, MinDate, MaxDate, out currDt, ShouldFitYearBoundaries);
                            if (currDt.ToString(FormatString) != editedStr)
                            {                        
                                DatetimeText = currDt.ToString(FormatString);
                                targetTb.Text = currDt.ToString(FormatString);
                            }
                            ValueDateTime = currDt;
                            setLocalParams(editedStr, FormatString);
                            m_lastCorrectString = editedStr;
                        }

                        // Lengthens the selection by one in the case where Up shortens it.
                        if ((tBoxTextLenght != editedStr.Length) && (selLenght == 0))
                        {
                            partSelLeng += 1;
                        }

                        targetTb.SelectionStart = partSelSt;
                        targetTb.SelectionLength = partSelLeng;
                    }
                    finally
                    {
                        m_recursiveSelStSettingController = true;
                        m_processManager = true;
                    }
                }
            }
        }

        /// <summary>
        /// On leaving the control, the text is normalized once more. ValueDateTime and DatetimeText
        /// are then set again from m_lastCorrectString when it parses, and overtype is switched off
        /// until the next key.
        /// </summary>
        private void DatetimeCntrol_LostFocus(object sender, RoutedEventArgs e)
        {
            var targetTb = ((DatetimeControl)sender).mainTBox;
            string correctString;
            string textString;
            // Unlike the arrow handlers, this does not clear m_processManager, so the writes below
            // also run the change callbacks.
            if (stringValueCorrector(Mask, FormatString, targetTb.Text, MinDate, MaxDate, out correctString, out textString))
            {                
                DatetimeText = correctString;
                targetTb.Text = correctString;
                ValueDateTime = DateTime.ParseExact(correctString, FormatString, IsFormatStringSystem ? CurrentCulture : CultureInfo.CurrentCulture);
                setLocalParams(correctString, FormatString);
                m_lastCorrectString = correctString;
            }

            DateTime dumDate;
            // Reads m_lastCorrectString, which the call above may just have updated. Setting
            // ValueDateTime reformats the text through onDateTimeChanged, and setting DatetimeText
            // then validates it again.
            if (DateTime.TryParseExact(m_lastCorrectString, FormatString, IsFormatStringSystem ? CurrentCulture : CultureInfo.CurrentCulture, DateTimeStyles.None, out dumDate))
            {
                ValueDateTime = DateTime.ParseExact(m_lastCorrectString, FormatString, IsFormatStringSystem ? CurrentCulture : CultureInfo.CurrentCulture);
                DatetimeText = m_lastCorrectString;
            }
            // doPreviewKeyDownCmd switches overtype on again at the next key, depending on the
            // caret position.
            setOvertypeMode(false);
        }

        /// <summary>
        /// Steps the field only when UseMouseWheel is on and the text box has keyboard focus. The
        /// event is marked handled, so elements above the control do not receive the turn.
        /// Exceptions from stepping are swallowed.
        /// </summary>
        private void DatetimeControl_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            if (UseMouseWheel)
            {
                if (mainTBox.IsFocused)
                {
                    try
                    {
                        e.Handled = true;
                        // A positive Delta steps up, and any other Delta, including 0, steps down.
                        if (e.Delta > 0)
                        {
                            DatetimeCntrol_PreviewKeyDown(this, Key.Up);
                        }
                        else
                        {
                            DatetimeCntrol_PreviewKeyDown(this, Key.Down);
                        }
                    }
                    catch
                    {
                    }
                    
                }
            }
        }

        #endregion

        #region Useful Functions for Navigation

        /// <summary>
        /// ToggleInsert flips the insert state of mainTBox. It runs only when the requested state
        /// differs from m_isOvertypeSet, so repeated calls with the same value do nothing.
        /// </summary>
        private void setOvertypeMode(bool enabled)
        {
            if (m_isOvertypeSet != enabled)
            {
                EditingCommands.ToggleInsert.Execute(null, this.mainTBox);
                m_isOvertypeSet = enabled;
            }

        }

        /// <summary>
        /// Maps a one- or two-digit year by Y2KBoundary: below the boundary 2000 is added,
        /// otherwise 1900. With a boundary of 35, 7 gives 2007 and 50 gives 1950. Values with three
        /// or more digits come back unchanged.
        /// </summary>
        private int getYearWithBoundary(int value)
        {
            string valueStr = value.ToString();
            int bound = Y2KBoundary;

            switch (valueStr.Length)
            {
                case 1:
                    {
                        if (value < bound)
                        {
                            return 2000 + value;
                        }
                        return 1900 + value;
                    }
                case 2:
                    {
                        if (value < bound)
                        {
                            return 2000 + value;
                        }
                        return 1900 + value;
                    }
            }
            return value;
        }

        /// <summary>
        /// Same mapping, decided by the string's length, so leading zeros count: "07" gives 2007
        /// while "007" stays 7. Text that is not a number makes int.Parse throw a FormatException.
        /// </summary>
        private int getYearWithBoundary(string value)
        {
            int bound = Y2KBoundary;
            switch (value.Length)
            {
                case 1:
                    {
                        if (int.Parse(value) < bound)
                        {
                            return 2000 + int.Parse(value);
                        }
                        return 1900 + int.Parse(value);
                    }
                case 2:
                    {
                        if (int.Parse(value) < bound)
                        {
                            return 2000 + int.Parse(value);
                        }
                        return 1900 + int.Parse(value);
                    }
            }
            return int.Parse(value);
        }

        /// <summary>
        /// Pulls a day into the length of its month. A day above the last day becomes the last day,
        /// 0 or less becomes 1, and a month outside 1..12 gives 1. Day 31 in month 9 gives 30.
        /// </summary>
        private int getCorrectDayByMonthYear(int day, int month, int year)
        {
            switch (month)
            {
                case 1:
                    {
                        if (day > 0 && day < 32) return day;
                        if (day > 0) return 31;
                        return 1;
                    }
                case 2:
                    {
                        // Gregorian leap rule: a year divisible by 4 and not by 100, or divisible
                        // by 400. 2000 therefore has 29 February days and 1900 has 28.
                        if (year % 4 == 0 && (year % 100 != 0 || year % 400 == 0))
                        {
                            if (day > 0 && day < 30) return day;
                            if (day > 0) return 29;
                            return 1;
                        }
                        if (day > 0 && day < 29) return day;
                        if (day > 0) return 28;
                        return 1;
                    }
                case 3:
                    {
                        if (day > 0 && day < 32) return day;
                        if (day > 0) return 31;
                        return 1;
                    }
                case 4:
                    {
                        if (day > 0 && day < 31) return day;
                        if (day > 0) return 30;
                        return 1;
                    }
                case 5:
                    {
                        if (day > 0 && day < 32) return day;
                        if (day > 0) return 31;
                        return 1;
                    }
                case 6:
                    {
                        if (day > 0 && day < 31) return day;
                        if (day > 0) return 30;
                        return 1;
                    }
                case 7:
                    {
                        if (day > 0 && day < 32) return day;
                        if (day > 0) return 31;
                        return 1;
                    }
                case 8:
                    {
                        if (day > 0 && day < 32) return day;
                        if (day > 0) return 31;
                        return 1;
                    }
                case 9:
                    {
                        if (day > 0 && day < 31) return day;
                        if (day > 0) return 30;
                        return 1;
                    }
                case 10:
                    {
                        if (day > 0 && day < 32) return day;
                        if (day > 0) return 31;
                        return 1;
                    }
                case 11:
                    {
                        if (day > 0 && day < 31) return day;
                        if (day > 0) return 30;
                        return 1;
                    }
                case 12:
                    {
                        if (day > 0 && day < 32) return day;
                        if (day > 0) return 31;
                        return 1;
                    }
            }
            return 1;
        }

        /// <summary>
        /// Uses the same month lengths and leap rule as getCorrectDayByMonthYear to say whether the
        /// day already fits. A month outside 1..12 is never correct.
        /// </summary>
        private bool isDayByMonthYearCorrect(int day, int month, int year)
        {
            switch (month)
            {
                case 1:
                    {
                        if (day > 0 && day < 32) return true;
                        return false;
                    }
                case 2:
                    {
                        if (year % 4 == 0 && (year % 100 != 0 || year % 400 == 0))
                        {
                            if (day > 0 && day < 30) return true;
                            return false;
                        }
                        if (day > 0 && day < 29) return true;
                        return false;
                    }
                case 3:
                    {
                        if (day > 0 && day < 32) return true;
                        return false;
                    }
                case 4:
                    {
                        if (day > 0 && day < 31) return true;
                        return false;
                    }
                case 5:
                    {
                        if (day > 0 && day < 32) return true;
                        return false;
                    }
                case 6:
                    {
                        if (day > 0 && day < 31) return true;
                        return false;
                    }
                case 7:
                    {
                        if (day > 0 && day < 32) return true;
                        return false;
                    }
                case 8:
                    {
                        if (day > 0 && day < 32) return true;
                        return false;
                    }
                case 9:
                    {
                        if (day > 0 && day < 31) return true;
                        return false;
                    }
                case 10:
                    {
                        if (day > 0 && day < 32) return true;
                        return false;
                    }
                case 11:
                    {
                        if (day > 0 && day < 31) return true;
                        return false;
                    }
                case 12:
                    {
                        if (day > 0 && day < 32) return true;
                        return false;
                    }
            }
            return false;
        }

        /// <summary>
        /// Finds value among the thread-culture month abbreviations and returns its 1-based index,
        /// or 1 when none matches. The comparison is exact and case-sensitive, so "jan" does not
        /// match "Jan".
        /// </summary>
        private int getMonthNumByName(string value, CultureInfo culture)
        {
            List<string> monthNamesList = new List<string>();

            for (int idx = 1; idx <= 12; idx++)
            {
                DateTime dt = new DateTime(1212, idx, 11);
                monthNamesList.Add(dt.ToString("MMM"));
            }

            foreach (string monthName in monthNamesList)
            {
                if (monthName == value)
                {
                    return monthNamesList.IndexOf(monthName) + 1;
                }
            }
            return 1;
        }

        /// <summary>
        /// Returns true with the input unchanged when minValue &lt;= input &lt;= maxValue. Outside
        /// the range, it returns true with the fitted value when fitting is allowed, or false with
        /// the input unchanged when it is not. A true result therefore means the output may be
        /// used, not that the input was in range.
        /// </summary>
        private bool isDatetimeBoundariesLieWithin(DateTime input, DateTime minValue, DateTime maxValue, out DateTime correctValue, bool isDateTimeToBeChanged = true)
        {
            if (DateTime.Compare(minValue, input) <= 0 && DateTime.Compare(input, maxValue) <= 0)
            {
                correctValue = input;
                return true;
            }

            // The fitted value comes from DateTimeExtension.GetFitDate with the SmartFit regime.
            correctValue = isDateTimeToBeChanged ? DateTimeExtension.GetFitDate(input, minValue, maxValue, DateTimeSwapRegime.SmartFit) : input;
            if (isDateTimeToBeChanged)
            {
                return true;
            }

            return false;
        }

        #endregion

        #region Selection Changed Case

        /// <summary>
        /// On a user selection change, checks whether the caret has crossed into another field. If
        /// it has, the whole text is normalized through stringValueCorrector, which is where a
        /// finished field gets cleaned up. The caret is restored with the length change, and the
        /// separator count is stored for the next comparison. Selection changes made by the
        /// handlers here are ignored through m_recursiveSelStSettingController.
        /// </summary>
        private void doSelectionChangedCmd(object sender)
        {
            if (m_recursiveSelStSettingController)
            {
                try
                {
                    var targetTb = (TextBox)sender;

                    m_recursiveSelStSettingController = false;
                    m_processManager = false;

                    string correctString;
                    string textString;

                    int svSt = targetTb.SelectionStart, svLen = targetTb.SelectionLength;
                    int chLen = targetTb.Text.Length;

                    // Normalization runs only on a field change, so moving the caret within one
                    // field never rewrites the text.
                    if (isFieldLeft(sender))
                    {
                        if (stringValueCorrector(Mask, FormatString, targetTb.Text, MinDate, MaxDate, out correctString, out textString))
                        {                            
                            DatetimeText = correctString;
                            targetTb.Text = correctString;
                            ValueDateTime = DateTime.ParseExact(correctString, FormatString, IsFormatStringSystem ? CurrentCulture : CultureInfo.CurrentCulture);
                            setLocalParams(correctString, FormatString);
                            m_lastCorrectString = correctString;
                        }
                    }

                    // The caret is shifted by the change in text length so it stays in the field
                    // the user moved to.
                    chLen = targetTb.Text.Length - chLen;
                    targetTb.SelectionStart = Math.Max(0, svSt + chLen);
                    targetTb.SelectionLength = svLen;

                    // The stored count always follows the caret, whether or not a field was left.
                    setLeftMaskNums(sender);
                }
                finally
                {
                    m_recursiveSelStSettingController = true;
                    m_processManager = true;
                }

            }

        }

        /// <summary>
        /// Counts the characters left of the caret that occur in Mask and compares the count with
        /// the one stored by setLeftMaskNums; a difference means the caret crossed a separator.
        /// With Mask "::" and text "10:30:45", a caret at 4 counts 1 and a caret at 6 counts 2.
        /// </summary>
        private bool isFieldLeft(object sender)
        {
            var targetTb = (TextBox)sender;
            string mask = Mask;
            int leftMaskNums = 0;

            // The inner loop stops at the first matching Mask character, so each text character
            // counts at most once.
            for (int idx = 0; idx < targetTb.SelectionStart; idx++)
            {
                foreach (char maskEl in mask)
                {
                    if (maskEl.ToString() == targetTb.Text.Substring(idx, 1))
                    {
                        leftMaskNums += 1;
                        mask.Remove(mask.IndexOf(maskEl), 1);
                        break;
                    }
                }
            }

            // Any difference counts, in either direction, so moving left across a separator also
            // reports a field change.
            if (m_leftMaskElemNum != leftMaskNums)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Stores the same count that getLeftMaskNums returns in m_leftMaskElemNum, as the baseline
        /// for isFieldLeft.
        /// </summary>
        private void setLeftMaskNums(object sender)
        {
            m_leftMaskElemNum = 0;

            var targetTb = (TextBox)sender;
            string mask = Mask;
            
            for (int idx = 0; idx < targetTb.SelectionStart; idx++)
            {
                foreach (char maskEl in mask)
                {
                    if (maskEl.ToString() == targetTb.Text.Substring(idx, 1))
                    {
                        m_leftMaskElemNum += 1;
                        mask.Remove(mask.IndexOf(maskEl), 1);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Start of the "dd" field in the text, found by walking Mask through the format and the
        /// text together.
        /// </summary>
        private int getDayTextIndex(string text)
        {
            string fs = FormatString;
            int offset = 0;
            // Each step drops the format up to the separator and moves offset past the same
            // separator in the text. For "MM.dd.yyyy", the first step moves offset to 3 and the
            // second finds "dd" before its separator, so 3 is returned.
            foreach (char maskEl in Mask)
            {
                int fsIdx = fs.IndexOf(maskEl), txtIdx = text.IndexOf(maskEl, offset);
                // The walk also stops when a separator is missing. When "dd" is the last field,
                // the loop ends with offset at its start, so "yyyy.MM.dd" gives 8.
                if (fsIdx < 0 || txtIdx < 0 || fs.Substring(0, fsIdx) == "dd")
                {
                    break;
                }
                fs = fs.Substring(fsIdx + 1);
                offset = txtIdx + 1;
            }
            // A format that begins with "dd" returns 0.
            return offset;
        }

        /// <summary>
        /// With Mask "::" and text "10:30:45", a caret at 4 counts one colon, so the minute field
        /// is the one stepped.
        /// </summary>
        private int getLeftMaskNums(object sender)
        {
            var targetTb = (TextBox)sender;
            string mask = Mask;
            int leftMaskNums = 0;

            for (int idx = 0; idx < targetTb.SelectionStart; idx++)
            {
                foreach (char maskEl in mask)
                {
                    if (maskEl.ToString() == targetTb.Text.Substring(idx, 1))
                    {
                        leftMaskNums += 1;
                        mask.Remove(mask.IndexOf(maskEl), 1);
                        break;
                    }
                }
            }
            return leftMaskNums;
        }

        /// <summary>
        /// Builds the text that results from one step of field number leftMaskNums. It walks Mask,
        /// copying each earlier field and its separator into newStr and taking the target's token
        /// and text, then returns the text before the field, the stepped field and the rest.
        /// partSelectionStart and partSelectionLength cover the new field. For "HH:mm:ss", text
        /// "10:30:45", field 1 stepped up gives "10:31:45" with start 3 and length 2.
        /// </summary>
        private void getStringToChange(object sender, string mask, int leftMaskNums, out int partSelectionLength, out int partSelectionStart, out string value, bool isUp = true)
        {
            var targetTb = (TextBox)sender;
            string formatString = FormatString;
            string oldStr = targetTb.Text;
            string newStr = string.Empty;
            // The appended space gives the loop one more step, so the exit test one step after the
            // target also fires when the target is the field before the last separator.
            string maskFull = mask + " ";
            string subStrFs = FormatString;
            string subStrInput = targetTb.Text;
            int iter = 0;
            bool isAllLead = false;
            int tempValue;

            foreach (char maskEl in maskFull)
            {
                // Reaching the step after the target means the target's token, text and rest are
                // all known.
                if (iter == leftMaskNums + 1)
                {
                    isAllLead = true;
                    break;
                }

                // A separator missing from either remaining string is skipped without cutting, and
                // the counter still advances.
                if (formatString.IndexOf(maskEl) >= 0 && oldStr.IndexOf(maskEl) >= 0)
                {
                    subStrFs = formatString.Substring(0, formatString.IndexOf(maskEl));
                    formatString = formatString.Substring(formatString.IndexOf(maskEl) + 1);

                    // Fields before the target are copied with their separator into newStr, the
                    // prefix of the result.
                    if (iter != leftMaskNums)
                    {
                        newStr += oldStr.Substring(0, oldStr.IndexOf(maskEl) + 1);
                    }

                    subStrInput = oldStr.Substring(0, oldStr.IndexOf(maskEl));
                    // For the target, oldStr keeps the separator (offset 0), so the rest is
                    // re-attached intact after the stepped field.
                    oldStr = oldStr.Substring(oldStr.IndexOf(maskEl) + ((iter == leftMaskNums) ? 0 : 1));
                }
                iter += 1;
            }

            // When the loop runs out before passing the target, the target is the last field. Its
            // format and text are whatever remains, and nothing follows it.
            if (!isAllLead)
            {
                subStrInput = oldStr;
                subStrFs = formatString;
                oldStr = string.Empty;
            }

            // A numeric field steps here. tempValue holds the parsed number, so "07" steps from 7.
            if (int.TryParse(subStrInput, out tempValue))
            {
                switch (subStrFs)
                {
                    #region Days
                    case "d":
                        {
                            // Up adds 1 below 31, Down subtracts 1 at any value up to 31, and a
                            // result below 1 becomes 1. A day of 31 therefore stays 31 going up,
                            // and 1 stays 1 going down. Month length is not checked here; the
                            // callers repair a day past the month's end.
                            if ((tempValue < 31) || ((tempValue == 31) && !isUp))
                            {
                                tempValue += (isUp) ? 1 : -1;
                            }
                            if (tempValue < 1)
                            {
                                tempValue = 1;
                            }
                            break;
                        }
                    case "dd":
                        {
                            if ((tempValue < 31) || ((tempValue == 31) && !isUp))
                            {
                                tempValue += (isUp) ? 1 : -1;
                            }
                            if (tempValue < 1)
                            {
                                tempValue = 1;
                            }
                            break;
                        }
                    #endregion
                    #region Months
                    // Months step within 1..12 without wrapping, so 12 stays 12 going up.
                    case "M":
                        {
                            if ((tempValue < 12) || ((tempValue == 12) && !isUp))
                            {
                                tempValue += (isUp) ? 1 : -1;
                            }
                            if (tempValue < 1)
                            {
                                tempValue = 1;
                            }
                            break;
                        }
                    case "MM":
                        {
                            if ((tempValue < 12) || ((tempValue == 12) && !isUp))
                            {
                                tempValue += (isUp) ? 1 : -1;
                            }
                            if (tempValue < 1)
                            {
                                tempValue = 1;
                            }
                            break;
                        }
                    #endregion
                    #region Years
                    // The year cap follows the token width: 9, 99, 999 or 9999. A "yy" field at 99
                    // does not roll over to 00.
                    case "y":
                        {
                            if ((tempValue < 9) || ((tempValue == 9) && !isUp))
                            {
                                tempValue += (isUp) ? 1 : -1;
                            }
                            if (tempValue < 1)
                            {
                                tempValue = 1;
                            }
                            break;
                        }
                    case "yy":
                        {
                            if ((tempValue < 99) || ((tempValue == 99) && !isUp))
                            {
                                tempValue += (isUp) ? 1 : -1;
                            }
                            if (tempValue < 1)
                            {
                                tempValue = 1;
                            }
                            break;
                        }
                    case "yyy":
                        {
                            if ((tempValue < 999) || ((tempValue == 999) && !isUp))
                            {
                                tempValue += (isUp) ? 1 : -1;
                            }
                            if (tempValue < 1)
                            {
                                tempValue = 1;
                            }
                            break;
                        }
                    case "yyyy":
                        {
                            if ((tempValue < 9999) || ((tempValue == 9999) && !isUp))
                            {
                                tempValue += (isUp) ? 1 : -1;
                            }
                            if (tempValue < 1)
                            {
                                tempValue = 1;
                            }
                            break;
                        }
                    #endregion
                    #region Hours
                    // 12-hour tokens step between 0 and 11, and stepping the hour never changes
                    // the designator.
                    case "h":
                        {
                            if ((tempValue < 11) || ((tempValue == 11) && !isUp))
                            {
                                tempValue += (isUp) ? 1 : -1;
                            }
                            if (tempValue < 0)
                            {
                                tempValue = 0;
                            }
                            break;
                        }
                    case "hh":
                        {
                            if ((tempValue < 11) || ((tempValue == 11) && !isUp))
                            {
                                tempValue += (isUp) ? 1 : -1;
                            }
                            if (tempValue < 0)
                            {
                                tempValue = 0;
                            }
                            break;
                        }
                    // 24-hour tokens step between 0 and 23 without wrapping.
                    case "H":
                        {
                            if ((tempValue < 23) || ((tempValue == 23) && !isUp))
                            {
                                tempValue += (isUp) ? 1 : -1;
                            }
                            if (tempValue < 0)
                            {
                                tempValue = 0;
                            }
                            break;
                        }
                    case "HH":
                        {
                            if ((tempValue < 23) || ((tempValue == 23) && !isUp))
                            {
                                tempValue += (isUp) ? 1 : -1;
                            }
                            if (tempValue < 0)
                            {
                                tempValue = 0;
                            }
                            break;
                        }
                    #endregion
                    #region Minutes
                    // Minutes and seconds step within 0..59 and do not carry into the next larger
                    // field.
                    case "m":
                        {
                            if ((tempValue < 59) || ((tempValue == 59) && !isUp))
                            {
                                tempValue += (isUp) ? 1 : -1;
                            }
                            if (tempValue < 0)
                            {
                                tempValue = 0;
                            }
                            break;
                        }
                    case "mm":
                        {
                            if ((tempValue < 59) || ((tempValue == 59) && !isUp))
                            {
                                tempValue += (isUp) ? 1 : -1;
                            }
                            if (tempValue < 0)
                            {
                                tempValue = 0;
                            }
                            break;
                        }
                    #endregion
                    #region Seconds
                    case "s":
                        {
                            if ((tempValue < 59) || ((tempValue == 59) && !isUp))
                            {
                                tempValue += (isUp) ? 1 : -1;
                            }
                            if (tempValue < 0)
                            {
                                tempValue = 0;
                            }
                            break;
                        }
                    case "ss":
                        {
                            if ((tempValue < 59) || ((tempValue == 59) && !isUp))
                            {
                                tempValue += (isUp) ? 1 : -1;
                            }
                            if (tempValue < 0)
                            {
                                tempValue = 0;
                            }
                            break;
                        }
                        #endregion
                }

                // Zero-padding to the token width keeps "dd" at two characters, so 9 stepped up
                // gives "10" and 10 stepped down gives "09". A one-letter token pads with "D1",
                // which adds nothing, so 10 stepped down to 9 shortens the text by one.
                partSelectionLength = tempValue.ToString("D" + subStrFs.Length).Length;
                // The field starts right after the copied prefix.
                partSelectionStart = newStr.Length;
                value = newStr + tempValue.ToString("D" + subStrFs.Length) + oldStr;
                return;
            }

            switch (subStrFs)
            {
                #region Month names
                // A month name is looked up among the thread-culture abbreviations, with 1 when
                // unknown, moved by one month and formatted again with "MMM".
                case "MMM":
                    {
                        List<string> monthsInYear = new List<string>();
                        for (int idx = 1; idx <= 12; idx++)
                        {
                            DateTime dt = new DateTime(1212, idx, 11);
                            monthsInYear.Add(dt.ToString("MMM"));
                        }

                        int monthNum = 1;
                        foreach (string monthName in monthsInYear)
                        {
                            if (monthName == subStrInput)
                            {
                                monthNum = monthsInYear.IndexOf(monthName) + 1;
                                break;
                            }
                        }

                        // At December going up or January going down the shift is 0, so names do
                        // not wrap.
                        int monthShift = ((monthNum >= 12 && isUp) || (monthNum <= 1 && !isUp)) ? 0 : ((isUp) ? 1 : -1);
                        // The new abbreviation comes from formatting a DateTime in the shifted
                        // month with "MMM".
                        subStrInput = new DateTime(1, monthNum + monthShift, 1).ToString("MMM");
                        break;
                    }
                #endregion
                #region AM-PM
                // Only the literal strings "AM" and "PM" toggle, and only in the key's direction:
                // Up turns AM into PM and Down turns PM into AM. Any other text is left as it is.
                case "tt":
                    {
                        if (isUp && subStrInput == "AM")
                        {
                            subStrInput = "PM";
                        }
                        if (!isUp && subStrInput == "PM")
                        {
                            subStrInput = "AM";
                        }
                        break;
                    }
                // The one-letter designator toggles the literals "A" and "P" by the same rule.
                case "t":
                    {
                        if (isUp && subStrInput == "A")
                        {
                            subStrInput = "P";
                        }
                        if (!isUp && subStrInput == "P")
                        {
                            subStrInput = "A";
                        }
                        break;
                    }
                    #endregion
            }

            // For letter fields the selection covers the new text, whose length can differ from
            // the old one when abbreviations differ in length.
            partSelectionLength = subStrInput.Length;
            value = newStr + subStrInput + oldStr;
            partSelectionStart = newStr.Length;
        }

        #endregion

        #region Preview KeyDown Case

        private void doPreviewKeyUpCmd(object param)
        {
        }

        /// <summary>
        /// Before each key reaches the text box, overtype is switched on when the caret sits on a
        /// field character and off when it sits on a separator or at the end of the text. Typing
        /// over a digit then replaces it, while typing at a separator inserts instead of
        /// overwriting it. The end-of-text test sits inside the Mask loop, so with an empty Mask
        /// overtype stays on.
        /// </summary>
        private void doPreviewKeyDownCmd(object param)
        {
            var tb = ((TextBox)param);
            setOvertypeMode(true);
            string mask = Mask;
            foreach (char maskEl in mask)
            {
                // At the end of the text, overtype is switched off, so typing there appends.
                if (tb.SelectionStart >= tb.Text.Length)
                {
                    setOvertypeMode(false);
                    return;
                }
                // A separator under the caret also switches overtype off, so a typed character
                // lands before the separator instead of replacing it.
                if (tb.Text.Substring(tb.SelectionStart, 1) == maskEl.ToString())
                {
                    setOvertypeMode(false);
                    return;
                }
            }
        }

        #endregion

        #region useless calendar attach control
                
        /// <summary>
        /// Toggles the DatePicker drop-down. Opening it loads ValueDateTime and subscribes to
        /// CalendarClosed. A click while it is open unsubscribes and closes it without applying a
        /// date. m_dPickerBlock ignores a click that arrives while this runs.
        /// </summary>
        private void DatetimeCntrolBtn_Click(object sender, RoutedEventArgs e)
        {
            if (m_dPickerBlock)
            {                
                try
                {
                    m_dPickerBlock = false;
                    // When closed, the picker is seeded with the current value before it opens.
                    if (!dPicker.IsDropDownOpen)
                    {
                        dPicker.SelectedDate = ValueDateTime;
                        dPicker.IsDropDownOpen = true;
                        dPicker.CalendarClosed += DPicker_CalendarClosed;
                    }
                    else
                    {
                        dPicker.CalendarClosed -= DPicker_CalendarClosed;
                        dPicker.IsDropDownOpen = false;
                    }
                    
                }
                finally
                {
                    m_dPickerBlock = true;
                }
            }
        }
                
        /// <summary>
        /// Applies a date picked in the calendar while keeping the time of day. If a date was
        /// selected and differs from ValueDateTime, the value takes the picked date and is then
        /// rebuilt with the old time components. Each write runs onDateTimeChanged and updates the
        /// text. Exceptions are swallowed.
        /// </summary>
        private void DPicker_CalendarClosed(object sender, RoutedEventArgs e)
        {
            try
            {                                
                // Unsubscribing first means each opening is followed by at most one handling of
                // its close.
                dPicker.CalendarClosed -= DPicker_CalendarClosed;
                var oldDateTime = ValueDateTime;
                var newDate = sender as DatePicker;
                // A null selection, or one equal to the current value, leaves ValueDateTime
                // untouched.
                if (newDate.SelectedDate != null && newDate.SelectedDate != ValueDateTime)
                {
                    ValueDateTime = newDate.SelectedDate.GetValueOrDefault(oldDateTime);
                    if (ValueDateTime != oldDateTime)
                    {
                        // The date comes from the picker and every time component, with the kind,
                        // comes from the value before the change. A picked day at midnight with an
                        // old time of 10:30:15 gives that day at 10:30:15.
                        ValueDateTime = new DateTime(ValueDateTime.Year, ValueDateTime.Month, ValueDateTime.Day, oldDateTime.Hour, oldDateTime.Minute, oldDateTime.Second, oldDateTime.Millisecond, oldDateTime.Kind);
                    }
                }
            }
            catch
            {

            }
        }

        #endregion
    }
}
