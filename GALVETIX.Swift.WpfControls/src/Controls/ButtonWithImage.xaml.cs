/*
 * Draws a clickable image button that switches between four looks: normal, pointer over, pressed
 * and disabled. Mouse handlers on the inner canvas drive the ControlState dependency property, and
 * the disabled look is forced whenever IsEnabled is false. On Loaded, each look comes from one of
 * two sources, chosen by IsRasterGraphics: a bitmap fetched through WpfHelper.GetImageSource, or a
 * ControlTemplate resource found under the same name. A completed press, meaning a left-button
 * press followed by a release on the canvas, raises Click and then executes Command with a null
 * parameter.
 */
using System;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.ComponentModel;
using GALVETIX.Swift.WpfControls.Helpers;
using GALVETIX.Common.Helpers;

namespace GALVETIX.Swift.WpfControls.Controls
{
    [DefaultEvent("Click")]
    public partial class ButtonWithImage : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Changes that bypass the CLR setter, such as bindings or styles, reach setStateMethod. It
        /// routes them back through ControlState, so the disabled override and PropertyChanged
        /// apply to them too.
        /// </summary>
        public static readonly DependencyProperty ControlStateProperty =
            DependencyProperty.Register("ControlState",
            typeof(ControlStateEnum),
            typeof(ButtonWithImage),
            new UIPropertyMetadata(ControlStateEnum.Normal, setStateMethod));

        /// <summary>
        /// The four image names are read only in control_Loaded, so changing one takes effect only
        /// when Loaded next fires.
        /// </summary>
        public static readonly DependencyProperty ImageNameNormalProperty =
            DependencyProperty.Register("ImageNameNormal",
            typeof(string),
            typeof(ButtonWithImage));

        public static readonly DependencyProperty ImageNameOverProperty =
            DependencyProperty.Register("ImageNameOver",
            typeof(string),
            typeof(ButtonWithImage));

        public static readonly DependencyProperty ImageNamePressedProperty =
            DependencyProperty.Register("ImageNamePressed",
            typeof(string),
            typeof(ButtonWithImage));

        public static readonly DependencyProperty ImageNameDisabledProperty =
            DependencyProperty.Register("ImageNameDisabled",
            typeof(string),
            typeof(ButtonWithImage));

        /// <summary>
        /// Executed with a null parameter right after Click, on each completed press.
        /// </summary>
        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.Register("Command",
            typeof(System.Windows.Input.ICommand),
            typeof(ButtonWithImage));

        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register("Text",
            typeof(string),
            typeof(ButtonWithImage));

        public static readonly DependencyProperty PicturePercentProperty =
            DependencyProperty.Register("PicturePercent",
            typeof(double),
            typeof(ButtonWithImage));

        public static readonly DependencyProperty ActualSizeProperty =
            DependencyProperty.Register("ActualSize",
            typeof(double),
            typeof(ButtonWithImage));

        /// <summary>
        /// Chooses between bitmap images and ControlTemplate resources when the control loads; left
        /// unset, it reads as false.
        /// </summary>
        public static readonly DependencyProperty IsRasterGraphicsProperty =
            DependencyProperty.Register("IsRasterGraphics",
            typeof(bool),
            typeof(ButtonWithImage));

        [Category("Behavior")]
        public event RoutedEventHandler Click;

        /// <summary>
        /// Set by a left press on the canvas and cleared on every mouse-up; a release counts as a
        /// click only while this is true.
        /// </summary>
        bool m_isMouseDown = false;
        /// <summary>
        /// Time the pointer last left the canvas. DateTime.MaxValue means the pointer is inside, so
        /// no absence is being timed.
        /// </summary>
        DateTime m_mouseOut = DateTime.MaxValue;

        /// <summary>
        /// Re-entrancy guard for the ControlState setter. SetValue there triggers setStateMethod,
        /// which calls the setter again; this flag makes that inner call return at once.
        /// </summary>
        bool m_alreadyInMethod = false;
        public ButtonWithImage()
        {
            // Defaults are a picture share of 50 and the caption "Button". Markup that uses the
            // control applies its own values after this constructor returns.
            PicturePercent = 50;
            InitializeComponent();
            ControlState = ControlStateEnum.Normal;
            IsEnabledChanged += isEnabledChanged;
            canvas.MouseEnter += mouseEnter;
            canvas.MouseLeave += mouseLeave;
            canvas.MouseDown += mouseDown;
            canvas.MouseUp += mouseUp;
            canvas.MouseMove += mouseMove;
            Loaded += control_Loaded;

            Text = "Button";
            // Makes bindings inside the control's own markup resolve to these properties.
            DataContext = this;
        }

        /// <summary>
        /// Image names are only known after construction, so the lookups happen here. In template
        /// mode, a name that is blank or not found as a ControlTemplate leaves that look's current
        /// template in place.
        /// </summary>
        void control_Loaded(object sender, RoutedEventArgs e)
        {
            if (IsRasterGraphics)
            {
                contentNormal.CustomImg.Source = WpfHelper.GetImageSource(ImageNameNormal);
                contentMouse.CustomImg.Source = WpfHelper.GetImageSource(ImageNameOver);
                contentPressed.CustomImg.Source = WpfHelper.GetImageSource(ImageNamePressed);
                contentDisable.CustomImg.Source = WpfHelper.GetImageSource(ImageNameDisabled);
            }
            else
            {
                ControlTemplate ct = null;
                ct = findControlTemplate(ImageNameNormal);
                if (ct != null)
                    contentNormal.Template = ct;

                ct = null;
                ct = findControlTemplate(ImageNameOver);
                if (ct != null)
                    contentMouse.Template = ct;

                ct = null;
                ct = findControlTemplate(ImageNamePressed);
                if (ct != null)
                    contentPressed.Template = ct;

                ct = null;
                ct = findControlTemplate(ImageNameDisabled);
                if (ct != null)
                    contentDisable.Template = ct;
            }
        }

        /// <summary>
        /// Any movement means the pointer is inside, so the leave time is cleared. Coming back with
        /// the left button still held after a press here restores Pressed; otherwise the hover look
        /// is shown.
        /// </summary>
        void mouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {
            m_mouseOut = DateTime.MaxValue;
            if (IsEnabled)
            {
                if (m_isMouseDown && e.LeftButton == MouseButtonState.Pressed)
                    ControlState = ControlStateEnum.Pressed;
                else
                    ControlState = ControlStateEnum.Mouse;
            }
        }

        /// <summary>
        /// Click fires only when the press started on this canvas; releasing here after pressing
        /// elsewhere just returns to hover. The finally block clears the press even if a Click
        /// handler or Command throws, so a stale press never turns into a click.
        /// </summary>
        void mouseUp(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (IsEnabled)
                {
                    if (e.LeftButton == MouseButtonState.Released)
                    {
                        ControlState = ControlStateEnum.Mouse;
                        if (IsEnabled && m_isMouseDown)
                        {
                            if (Click != null)
                                Click(this, new RoutedEventArgs());
                            if (Command != null)
                                Command.Execute(null);
                        }
                    }

                }
            }
            finally
            {
                m_isMouseDown = false;
            }
        }

        /// <summary>
        /// Only a left press starts a click; mouseUp reads the flag back.
        /// </summary>
        void mouseDown(object sender, MouseButtonEventArgs e)
        {
            if (IsEnabled)
            {
                if (e.LeftButton == MouseButtonState.Pressed)
                {
                    ControlState = ControlStateEnum.Pressed;
                    m_isMouseDown = true;
                }
            }
        }

        /// <summary>
        /// Leaving drops back to Normal but keeps m_isMouseDown, so returning with the button held
        /// can still complete the click.
        /// </summary>
        void mouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            m_mouseOut = DateTime.Now;
            if (IsEnabled)
            {
                ControlState = ControlStateEnum.Normal;
            }
        }

        void mouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // DateHelper.TimeExpired gets the leave time and a two-second interval. If it reports
            // expiry while a press is still recorded, the press is dropped and the next release
            // will not click.
            if (DateHelper.TimeExpired(m_mouseOut, 2,GALVETIX.Common.Helpers.DateInterval.Seconds) && m_isMouseDown)
                m_isMouseDown = false;

            m_mouseOut = DateTime.MaxValue;


            if (IsEnabled)
            {
                ControlState = ControlStateEnum.Mouse;
            }
                
        }

        /// <summary>
        /// Property-changed callback for ControlState: it turns an externally set value into a
        /// setter call, where the re-entrancy guard ends the loop.
        /// </summary>
        static void setStateMethod(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            ButtonWithImage b = o as ButtonWithImage;

            if (b != null)
            {
                b.ControlState = (ControlStateEnum)e.NewValue;
            }
        }


        void isEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Re-enabling returns to Normal even when the pointer is over the button; the next
            // mouse move switches it to hover.
            ControlState = IsEnabled ? ControlStateEnum.Normal : ControlStateEnum.Disabled;
        }

#region Properties
        public ControlStateEnum ControlState
        {
            get { return (ControlStateEnum)GetValue(ControlStateProperty); }
            // While IsEnabled is false, any requested state is stored as Disabled. PropertyChanged
            // for ControlState is raised on every outer call, even when the stored value did not
            // change.
            set
            {
                if (!m_alreadyInMethod)
                {
                    try
                    {
                        m_alreadyInMethod = true;
                        if (IsEnabled)
                            SetValue(ControlStateProperty, value);
                        else
                            SetValue(ControlStateProperty, ControlStateEnum.Disabled);
                        onPropertyChanged("ControlState");
                    }
                    finally
                    {
                        m_alreadyInMethod = false;
                    }
                }
            }
        }

        public string ImageNameNormal
        {
            get { return (string)GetValue(ImageNameNormalProperty); }
            set { SetValue(ImageNameNormalProperty, value); }
        }

        public string ImageNameOver
        {
            get { return (string)GetValue(ImageNameOverProperty); }
            set
            {
                SetValue(ImageNameOverProperty, value);
            }
        }

        public string ImageNamePressed
        {
            get { return (string)GetValue(ImageNamePressedProperty); }
            set { SetValue(ImageNamePressedProperty, value); }
        }

        public string ImageNameDisabled
        {
            get { return (string)GetValue(ImageNameDisabledProperty); }
            set { SetValue(ImageNameDisabledProperty, value); }
        }

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set {
                SetValue(TextProperty, value);
                onPropertyChanged("Text");
            }
        }

        public double PicturePercent
        {
            get { return (double)GetValue(PicturePercentProperty); }
            set { SetValue(PicturePercentProperty, value); }
        }

        public double ActualSize
        {
            get { return (double)GetValue(ActualSizeProperty); }
            set { SetValue(ActualSizeProperty, value); }
        }


        public System.Windows.Input.ICommand Command
        {
            get { return (System.Windows.Input.ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }


        /// <summary>
        /// The type check and the catch make the getter fall back to false instead of throwing.
        /// </summary>
        public bool IsRasterGraphics
        {
            get
            {
                bool retVal = false;
                try
                {
                    object vl = GetValue(IsRasterGraphicsProperty);
                    if (vl is bool)
                        retVal = (bool)vl;
                    else
                        retVal = false;
                }
                catch { }
                return retVal;
            }
            set { SetValue(IsRasterGraphicsProperty, value); }
        }

#endregion

#region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Only ControlState and Text raise this event; the other properties rely on
        /// dependency-property change notification alone.
        /// </summary>
        protected void onPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

#endregion

        /// <summary>
        /// Returns null for a blank name, for a key no resource lookup from this element finds, and
        /// for a resource that is not a ControlTemplate.
        /// </summary>
        ControlTemplate findControlTemplate(string imageName)
        {
            if(string.IsNullOrWhiteSpace(imageName))
                return null;

            return TryFindResource(imageName) as ControlTemplate;
        }


    }
}
