/*
 * Collapses and expands a templated inner group box by animating its height over 0.3 seconds each
 * time its header panel is left-clicked. Applying the template finds the inner box; that box's
 * Loaded event then finds the header panel inside the header content template and hooks the click.
 * Each collapse records the current height, and the next expand returns to it. The IsCollapsed
 * metadata has no change callback, so only header clicks start the animation.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace GALVETIX.Swift.WpfControls
{
    [TemplatePart(Name = PART_GroupBox, Type = typeof(GroupBox))]
    [TemplatePart(Name = PART_HeaderContentPresenter, Type = typeof(ContentPresenter))]
    [TemplatePart(Name = PART_HeaderWrapPanel, Type = typeof(WrapPanel))]
    public class CollapsingGroupBox : GroupBox
    {
        private const string PART_GroupBox = "PART_GroupBox";
        private const string PART_HeaderContentPresenter = "PART_HeaderContentPresenter";
        private const string PART_HeaderWrapPanel = "PART_HeaderWrapPanel";

        /// <summary>
        /// Target height for expanding. It stays 0 until the first collapse stores a value.
        /// </summary>
        private double _heightBeforeCollapsed = 0;
        private GroupBox _groupBox = null;

        private WrapPanel _headerWrapPanel = null;

        public static readonly DependencyProperty IsCollapsedProperty = DependencyProperty.Register(
           "IsCollapsed", typeof(bool), typeof(CollapsingGroupBox), new PropertyMetadata(false));

        /// <summary>
        /// Target height of the collapse animation, 35 by default.
        /// </summary>
        public static readonly DependencyProperty CollapsedHeightProperty = DependencyProperty.Register(
          "CollapsedHeight", typeof(double), typeof(CollapsingGroupBox), new PropertyMetadata(35.0));

        public bool IsCollapsed
        {
            get
            {
                return (bool)GetValue(IsCollapsedProperty);
            }
            set
            {
                SetValue(IsCollapsedProperty, value);
            }
        }

        public double CollapsedHeight
        {
            get
            {
                return (double)GetValue(CollapsedHeightProperty);
            }
            set
            {
                SetValue(CollapsedHeightProperty, value);
            }
        }

        /// <summary>
        /// Makes WPF look up the theme style keyed to this type, which must supply the named parts.
        /// </summary>
        static CollapsingGroupBox()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(CollapsingGroupBox),
                new FrameworkPropertyMetadata(typeof(CollapsingGroupBox)));
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            _groupBox = this.Template.FindName(PART_GroupBox, this) as GroupBox;
            // The header parts live in nested templates that exist only once the inner box has
            // loaded, so the lookup waits for Loaded.
            _groupBox.Loaded += _groupBox_Loaded;
        }

        private void _groupBox_Loaded(object sender, RoutedEventArgs e)
        {
            ContentPresenter header = _groupBox.Template.FindName(PART_HeaderContentPresenter, _groupBox) as ContentPresenter;
            // Loaded can fire more than once, so the old handler is detached first to keep one
            // click from toggling twice.
            if (_headerWrapPanel != null)
                _headerWrapPanel.MouseLeftButtonDown -= _headerWrapPanel_MouseLeftButtonDown;
            _headerWrapPanel = header.ContentTemplate.FindName(PART_HeaderWrapPanel, header) as WrapPanel;
            _headerWrapPanel.MouseLeftButtonDown += _headerWrapPanel_MouseLeftButtonDown;
        }

        private void _headerWrapPanel_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (IsCollapsed)
            {
                IsCollapsed = false;
                // Pins Height, which may be Auto (NaN), to the rendered height so the animation
                // starts from a number.
                _groupBox.Height = _groupBox.ActualHeight;
                DoubleAnimation ani = new DoubleAnimation(_heightBeforeCollapsed, TimeSpan.FromSeconds(0.3));
                _groupBox.BeginAnimation(GroupBox.HeightProperty, ani);
            }
            else
            {
                IsCollapsed = true;
                _groupBox.Height = _groupBox.ActualHeight;
                // For example, a 200-pixel box stores 200 and animates to 35; the next click
                // animates from 35 back to 200.
                _heightBeforeCollapsed = _groupBox.Height;
                DoubleAnimation ani = new DoubleAnimation(CollapsedHeight, TimeSpan.FromSeconds(0.3));
                _groupBox.BeginAnimation(GroupBox.HeightProperty, ani);
            }
        }
    }

}
