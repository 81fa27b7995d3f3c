using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GALVETIX.Common.Interfaces;
using NS.Common.Objects;

namespace NS.Common
{
    /// <summary>
    /// The window the libraries show a control in (dialogs, editors): the control is its content,
    /// CustomTitle its caption followed by the texts of a <see cref="TagInformation"/> in its Tag,
    /// and AllowResize and AllowMinimize choose the frame (resizable, minimize only, fixed). A
    /// hosted <see cref="IWindowClosing"/> (GALVETIX.Common.Interfaces) control may refuse to close it; with CloseByEscape the
    /// Escape key closes it. AllowMaximize, ShowIcon, ShowCloseCrossBtn, CutTitleWhenStart and
    /// ParentWindow (the window it was opened from) are kept for the callers: the system frame of a
    /// resizable window always offers maximize and close.
    /// </summary>
    public class BaseWindow : Window
    {
        private string m_customTitle;
        private bool m_allowResize = true;
        private bool m_allowMaximize = true;
        private bool m_allowMinimize = true;
        private bool m_settingTitle;

        public BaseWindow()
        {
            ShowCloseCrossBtn = true;
            PreviewKeyDown += baseWindow_PreviewKeyDown;
            Closing += baseWindow_Closing;
            DependencyPropertyDescriptor.FromProperty(TitleProperty, typeof(Window)).AddValueChanged(this, (s, e) => refreshTitle());
        }

        public Control CustomControl
        {
            get { return Content as Control; }
            set { Content = value; }
        }

        public string CustomTitle
        {
            get { return m_customTitle; }
            set
            {
                m_customTitle = value;
                refreshTitle();
            }
        }

        public bool AllowResize
        {
            get { return m_allowResize; }
            set
            {
                m_allowResize = value;
                refreshResizeMode();
            }
        }

        public bool AllowMaximize
        {
            get { return m_allowMaximize; }
            set
            {
                m_allowMaximize = value;
                refreshResizeMode();
            }
        }

        public bool AllowMinimize
        {
            get { return m_allowMinimize; }
            set
            {
                m_allowMinimize = value;
                refreshResizeMode();
            }
        }

        public bool ShowCloseCrossBtn { get; set; }

        public bool ShowIcon { get; set; }

        public bool CutTitleWhenStart { get; set; }

        public bool CloseByEscape { get; set; }

        public Window ParentWindow { get; set; }

        /// <summary>
        /// With ShowAtFixedLocation the window opens with its top-left corner at FixedLocationX,
        /// FixedLocationY instead of centred on its parent.
        /// </summary>
        public bool ShowAtFixedLocation { get; set; }

        public double FixedLocationX { get; set; }

        public double FixedLocationY { get; set; }

        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
            if (ShowAtFixedLocation)
            {
                WindowStartupLocation = WindowStartupLocation.Manual;
                Left = FixedLocationX;
                Top = FixedLocationY;
            }
        }

        private void refreshResizeMode()
        {
            if (!m_allowResize)
            {
                ResizeMode = m_allowMinimize ? ResizeMode.CanMinimize : ResizeMode.NoResize;
            }
            else
            {
                ResizeMode = ResizeMode.CanResize;
            }
        }

        private void refreshTitle()
        {
            if (m_settingTitle || m_customTitle == null)
            {
                return;
            }
            TagInformation info = Tag as TagInformation;
            string[] texts = info == null ? new string[0] : new[] { info.Text1, info.Text2, info.Text3 };
            m_settingTitle = true;
            try
            {
                Title = string.Join(" ", new[] { m_customTitle }.Concat(texts.Where(t => !string.IsNullOrEmpty(t))));
            }
            finally
            {
                m_settingTitle = false;
            }
        }

        private void baseWindow_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (CloseByEscape && e.Key == Key.Escape)
            {
                e.Handled = true;
                Close();
            }
        }

        private void baseWindow_Closing(object sender, CancelEventArgs e)
        {
            IWindowClosing closing = Content as IWindowClosing;
            if (closing != null && !closing.AllowClose())
            {
                e.Cancel = true;
            }
        }
    }
}
