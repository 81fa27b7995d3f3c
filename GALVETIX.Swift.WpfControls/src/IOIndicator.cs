/*
 * A control with no logic of its own that exposes sending and receiving flags, both false by
 * default, for its default style to display.
 */
using System.Windows;
using System.Windows.Controls;

namespace GALVETIX.Swift.WpfControls
{
    public class IOIndicator : Control
    {
        public static readonly DependencyProperty IsSendingProperty =
            DependencyProperty.Register(nameof(IsSending), typeof(bool), typeof(IOIndicator), new PropertyMetadata(false));

        public static readonly DependencyProperty IsReceivingProperty =
            DependencyProperty.Register(nameof(IsReceiving), typeof(bool), typeof(IOIndicator), new PropertyMetadata(false));

        /// <summary>
        /// Points the default style key at this type so WPF uses the theme style defined for
        /// IOIndicator instead of Control's.
        /// </summary>
        static IOIndicator()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(IOIndicator),
                new FrameworkPropertyMetadata(typeof(IOIndicator)));
        }

        public bool IsSending
        {
            get { return (bool)GetValue(IsSendingProperty); }
            set { SetValue(IsSendingProperty, value); }
        }

        public bool IsReceiving
        {
            get { return (bool)GetValue(IsReceivingProperty); }
            set { SetValue(IsReceivingProperty, value); }
        }
    }
}
