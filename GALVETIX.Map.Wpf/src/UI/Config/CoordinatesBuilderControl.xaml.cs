/*
 * Edits a CoordinatesStringBuilder's settings through WPF data bindings. The constructor only sets
 * localized captions, so the controls stay unbound until a builder is assigned to
 * CoordinatesBuilder. Assigning one binds four check boxes and six text boxes to that object's
 * properties by name. Edits then go straight into the assigned object.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using GALVETIX.Map.Common.Localization;
using GALVETIX.Map.Common.Options;

namespace GALVETIX.Map.Wpf.UI.Config
{
    public partial class CoordinatesBuilderControl : UserControl
    {
        /// <summary>
        /// The object the controls edit. It is null until CoordinatesBuilder is assigned.
        /// </summary>
        CoordinatesStringBuilder m_coordinatesBuilder = null;

        #region Construction

        public CoordinatesBuilderControl()
        {
            InitializeComponent();

            m_chkNSEW.Content                 = Configuration_Loca.CoordinatesNSEW;
            m_chkNSEWFirst.Content            = Configuration_Loca.CoordinatesNSEWFirst;
            m_chkMinutes.Content              = Configuration_Loca.CoordinatesMinutes;
            m_chkSeconds.Content              = Configuration_Loca.CoordinatesSeconds;
            m_labDelimiter.Content            = Configuration_Loca.CoordinatesDelimiter;
            m_labNSEWDelimiter.Content        = Configuration_Loca.CoordinatesNSEWDelimiter;
            m_labDegreesSign.Content          = Configuration_Loca.CoordinatesDegreesSign;
            m_labMinutesSign.Content          = Configuration_Loca.CoordinatesMinutesSign;
            m_labSecondsSign.Content          = Configuration_Loca.CoordinatesSecondsSign;
            m_labSecondsDecimals.Content      = Configuration_Loca.CoordinatesSecondsDecimals;
        }

        /// <summary>
        /// Property paths come from nameof, so renaming a builder property changes the path with
        /// it. Each call replaces any earlier binding on the same control property, so assigning a
        /// new builder rebinds every control.
        /// </summary>
        private void bing()
        {
            bingCheckBox(m_chkNSEW,       nameof(CoordinatesStringBuilder.NSEW));
            bingCheckBox(m_chkNSEWFirst,  nameof(CoordinatesStringBuilder.NSEWFirst));
            bingCheckBox(m_chkMinutes,    nameof(CoordinatesStringBuilder.Minutes));
            bingCheckBox(m_chkSeconds,    nameof(CoordinatesStringBuilder.Seconds));
            bingTextBox(m_boxDelimiter,         nameof(CoordinatesStringBuilder.Delimiter));
            bingTextBox(m_boxNSEWDelimiter,     nameof(CoordinatesStringBuilder.NSEWDelimiter));
            bingTextBox(m_boxDegreesSign,       nameof(CoordinatesStringBuilder.DegreesSign));
            bingTextBox(m_boxMinutesSign,       nameof(CoordinatesStringBuilder.MinutesSign));
            bingTextBox(m_boxSecondsSign,       nameof(CoordinatesStringBuilder.SecondsSign));
            bingTextBox(m_boxSecondsDecimals,   nameof(CoordinatesStringBuilder.SecondsDecimals));
        }

        /// <summary>
        /// IsChecked binds two-way by default in WPF, so ticking the box writes the value straight
        /// back into the builder object.
        /// </summary>
        private void bingCheckBox(CheckBox control, string sourceProperty)
        {
            Binding bind = new System.Windows.Data.Binding();
            bind.Source = m_coordinatesBuilder;
            bind.Path = new System.Windows.PropertyPath(sourceProperty);
            control.SetBinding(CheckBox.IsCheckedProperty, bind);
        }

        /// <summary>
        /// Text binds two-way by default and writes back when the box loses focus. WPF converts the
        /// typed text to the property's type, which matters for SecondsDecimals.
        /// </summary>
        private void bingTextBox(TextBox control, string sourceProperty)
        {
            Binding bind = new System.Windows.Data.Binding();
            bind.Source = m_coordinatesBuilder;
            bind.Path = new System.Windows.PropertyPath(sourceProperty);
            control.SetBinding(TextBox.TextProperty, bind);
        }

        #endregion

        #region Public

        public CoordinatesStringBuilder CoordinatesBuilder
        {
            get => m_coordinatesBuilder;
            // The field must be set before bing() runs, because each binding reads it as its
            // Source.
            set{ m_coordinatesBuilder = value; bing(); }
        }

        #endregion
    }
}
