/*
 * Extends the WPF slider so callers can tell when the user grabs and releases its thumb. After the
 * template is applied, it finds the Track's thumb and relays that thumb's preview left-button down
 * and up as the argument-less ThumbDownEvent and ThumbUpEvent. A WaveVisible flag, off by default,
 * is offered for the theme template.
 */
using NS.AppFramework.UICore.Helpers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using RalreNex.Player.Core;
using RalreNex.Player.PlayerWindows;
using RalreNex.Player.Themes;

namespace RalreNex.Player.Controls
{
    public class PlayerSlider : Slider
    {
        public delegate void ThumbDownDelegate();
        public delegate void ThumbUpDelegate();

        private Thumb thumb = null;

        #region Dependency properties

        public static DependencyProperty WaveVisibleProperty = DependencyProperty.Register("WaveVisible", typeof(bool), typeof(PlayerSlider), new PropertyMetadata(false));

        /// <summary>
        /// Dependency property that specifies whether the initial part of the track will be marked by different color (as wave) or not
        /// </summary>
        public bool WaveVisible
        {
            get { return (bool)GetValue(WaveVisibleProperty); }
            set { SetValue(WaveVisibleProperty, value); }
        }

        #endregion

        #region Events

        #region ThumbDownEvent
        public event ThumbDownDelegate ThumbDownEvent;
        #endregion

        #region ThumbUpEvent
        public event ThumbUpDelegate ThumbUpEvent;
        #endregion

        #endregion

        static PlayerSlider()
        {
            ThemeManager.LoadTheme(typeof(PlayerSlider), ViewType.Controls);
        }

        /// <summary>
        /// The template can be applied more than once, so handlers are removed from the previous
        /// thumb first to avoid doubling the events.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            if (thumb != null)
            {
                thumb.PreviewMouseLeftButtonDown -= new System.Windows.Input.MouseButtonEventHandler(Thumb_PreviewMouseLeftButtonDown);
                thumb.PreviewMouseLeftButtonUp -= new System.Windows.Input.MouseButtonEventHandler(Thumb_PreviewMouseLeftButtonUp);
            }

            // The template must contain a Track named PART_Track; otherwise the cast yields null
            // and reading Thumb throws.
            thumb = (this.GetTemplateChild("PART_Track") as Track).Thumb;

            if (thumb != null)
            {
                thumb.PreviewMouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(Thumb_PreviewMouseLeftButtonDown);
                thumb.PreviewMouseLeftButtonUp += new System.Windows.Input.MouseButtonEventHandler(Thumb_PreviewMouseLeftButtonUp);
            }
        }

        /// <summary>
        /// Preview events tunnel, so listeners are told before the thumb itself handles the click.
        /// </summary>
        private void Thumb_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (ThumbUpEvent != null)
                ThumbUpEvent();
        }

        /// <summary>
        /// The event carries no position; the current Value is available on the slider itself.
        /// </summary>
        private void Thumb_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (ThumbDownEvent != null)
                ThumbDownEvent();
        }
    }
}
