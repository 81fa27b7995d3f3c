/*
 * Sets up a window whose constructor configures the qwe element from the markup with a date-only
 * format, a starting value, and a minimum and maximum, while the window itself exposes MinDate and
 * FormatType as dependency properties.
 */
using System;
using System.Windows;
using GALVETIX.Swift.WpfControls.DatetimeControl;

namespace GALVETIX.Swift.CPS.DebugFolder
{
    public partial class DatetimeControlCheck
    {
        /// <summary>
        /// The default is one DateTime.Now value taken when the static field initializes, so every
        /// instance shares that moment rather than its own creation time.
        /// </summary>
        public static readonly DependencyProperty MinDateProperty = DependencyProperty.Register(
            "MinDate", typeof(DateTime), typeof(DatetimeControlCheck), new PropertyMetadata(DateTime.Now));

        public static readonly DependencyProperty FormatTypeProperty = DependencyProperty.Register(
            "FormatType", typeof(EnumDateFormatType), typeof(DatetimeControlCheck),
            new PropertyMetadata(EnumDateFormatType.DateTimeSecond));

        public DateTime MinDate
        {
            get { return (DateTime)GetValue(MinDateProperty); }
            set
            {
                SetValue(MinDateProperty, value);
            }
        }

        public EnumDateFormatType FormatType
        {
            get { return (EnumDateFormatType)GetValue(FormatTypeProperty); }
            set
            {
                SetValue(FormatTypeProperty, value);
            }
        }

        public DatetimeControlCheck()
        {
            // Must run first, because it creates qwe from the markup; touching qwe before this
            // throws a NullReferenceException.
            InitializeComponent();
            qwe.FormatType = EnumDateFormatType.Date;
            qwe.ValueDateTime = new DateTime(1995, 5, 15, 13, 15, 22);
            qwe.MinDate = new DateTime(1990, 6, 10);
            qwe.MaxDate = new DateTime(2029, 6, 20);
        }
    }
}
