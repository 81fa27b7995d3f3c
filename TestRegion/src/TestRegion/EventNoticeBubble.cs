/*
 * Draws rings that grow one after another from a 24-unit core out to DropWavesDiameter while
 * fading, and hides the control once the animation finishes. Animate starts a background thread
 * that advances DropWavesAnimState through the UI dispatcher on each frame. The property setter
 * passes each new state to _calcDropWaves, which shows and sizes every ring for that point in the
 * animation. _initDropWaveEllipses rebuilds the rings, the per-frame step, the frame delay and the
 * stagger length, and runs again whenever the diameter changes. The rings are exposed as an
 * observable collection and the margins as notifying properties, so a template can bind to them.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Shapes;
using System.Windows.Controls;

namespace TestRegion
{
    public class EventNoticeBubble : Control, INotifyPropertyChanged
    {
        /// <summary>
        /// Fixed core diameter. Every ring starts at this size, and the margins and the gradient
        /// stop are derived from it.
        /// </summary>
        private const double _myDiameter = 24;

        /// <summary>
        /// Total stagger length, amount × interval. With the defaults this is 5 × 5 = 25.
        /// </summary>
        double _dwlen;
        /// <summary>
        /// Amount added to DropWavesAnimState on each frame: frame delay ÷ animation time. With the
        /// defaults this is 40 / 1500 ≈ 0.0267, so about 38 frames reach 1.
        /// </summary>
        double _animStateChange;
        /// <summary>
        /// Milliseconds slept between frames, derived from DropWavesAnimFPS. With the default, 1000
        /// / 25 = 40.
        /// </summary>
        int _frameDelay;

        Thread _animThread;

        /// <summary>
        /// Reused structs; each read of a margin property overwrites two of their sides.
        /// </summary>
        Thickness _gridmargin;
        Thickness _margin;
        #region DependencyProperty
        public static readonly DependencyProperty DropWavesAmountProperty =
           DependencyProperty.Register("DropWavesAmount", typeof(int), typeof(EventNoticeBubble), new PropertyMetadata(5));

        public static readonly DependencyProperty DropWavesIntervalProperty =
           DependencyProperty.Register("DropWavesInterval", typeof(double), typeof(EventNoticeBubble), new PropertyMetadata(5.0));

        public static readonly DependencyProperty DropWavesStrokeThicknessProperty =
           DependencyProperty.Register("DropWavesStrokeThickness", typeof(double), typeof(EventNoticeBubble), new PropertyMetadata(2.0));

        public static readonly DependencyProperty DropWavesStrokeProperty =
           DependencyProperty.Register("DropWavesStroke", typeof(Brush), typeof(EventNoticeBubble),
           new PropertyMetadata(new SolidColorBrush(Color.FromRgb(0, 0, 0)) as object));

        public static readonly DependencyProperty DropWavesDiameterProperty =
           DependencyProperty.Register("DropWavesDiameter", typeof(double), typeof(EventNoticeBubble),
           new FrameworkPropertyMetadata(64.0, FrameworkPropertyMetadataOptions.AffectsMeasure, new PropertyChangedCallback(OnDropWavesDiameterChanged)));

        public static readonly DependencyProperty DropWavesAnimTimeProperty =
           DependencyProperty.Register("DropWavesAnimTime", typeof(int), typeof(EventNoticeBubble), new PropertyMetadata(1500));

        public static readonly DependencyProperty DropWavesAnimFPSProperty =
           DependencyProperty.Register("DropWavesAnimFPS", typeof(int), typeof(EventNoticeBubble), new PropertyMetadata(25));

        public static readonly DependencyProperty DropWavesAnimStateProperty =
           DependencyProperty.Register("DropWavesAnimState", typeof(double), typeof(EventNoticeBubble), new PropertyMetadata(0.0));

        /// <summary>
        /// Makes the control look up a default style keyed to its own type rather than to Control.
        /// </summary>
        static EventNoticeBubble()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(EventNoticeBubble), new FrameworkPropertyMetadata(typeof(EventNoticeBubble)));
        }
        #endregion

        ObservableCollection<Ellipse> _dropEllipses = new ObservableCollection<Ellipse>();

        /// <summary>
        /// The first init runs while _frameDelay is still 0, so its step is 0. Animate's second
        /// init computes the real step from the delay that the first call stored.
        /// </summary>
        public EventNoticeBubble()
        {
            _initDropWaveEllipses();

            Animate();
        }

        /// <summary>
        /// Runs on the background thread. State is changed through the dispatcher because the rings
        /// are UI objects, and progress is copied out so the loop test sees the value set on the UI
        /// thread. Once progress reaches 1 the control is hidden.
        /// </summary>
        void _run()
        {
            double progress = 0;

            do
            {
                Application.Current?.Dispatcher.Invoke(() =>
                {
                    DropWavesAnimState += _animStateChange;
                    progress = DropWavesAnimState;
                });

                Thread.Sleep(_frameDelay);

            }
            while (progress < 1);

            Dispatcher.Invoke(() =>
            {
                Visibility = Visibility.Hidden;
            });
        }

        void _initDropWaveEllipses()
        {
            // _frameDelay still holds the value from the previous call here, because it is
            // recomputed further down.
            _animStateChange = (double)_frameDelay / DropWavesAnimTime;
            // Offset where the fade begins: 24 / 64 = 0.375 of the radius, which matches the
            // core's size. Rings are therefore opaque when they start and transparent at full
            // diameter.
            double solidStop = _myDiameter / DropWavesDiameter;

            // The mask keeps its absolute D×D size instead of stretching to each ring, so a ring's
            // opacity follows its absolute size as it grows.
            var opacitymask = new DrawingBrush()
            {
                Drawing = new GeometryDrawing
                (
                    new RadialGradientBrush(new GradientStopCollection()
                    {
                        new GradientStop(Color.FromArgb(255, 0, 0, 0), solidStop),
                        new GradientStop(Color.FromArgb(0, 0, 0, 0), 1)
                    }),
                    null,
                    new EllipseGeometry
                    (new Point(DropWavesDiameter / 2, DropWavesDiameter / 2), DropWavesDiameter / 2, DropWavesDiameter / 2)
                ),

                TileMode = TileMode.Tile,
                Stretch = Stretch.None,
                ViewboxUnits = BrushMappingMode.Absolute,
                Viewbox = new Rect(new Point(0, 0), new Point(DropWavesDiameter, DropWavesDiameter))
            };

            // Replaces every ring object, and the observable collection notifies any bound view.
            // Stroke and thickness are copied at this point, so later changes to them only apply
            // at the next rebuild.
            _dropEllipses.Clear();
            for (int i = 0; i < DropWavesAmount; i++)
            {
                // Rings start collapsed at size 0 until _calcDropWaves shows them.
                Ellipse ring = new Ellipse
                {
                    Width = 0,
                    Height = 0,
                    VerticalAlignment = VerticalAlignment.Center,
                    HorizontalAlignment = HorizontalAlignment.Center,
                    Visibility = Visibility.Collapsed,
                    StrokeThickness = DropWavesStrokeThickness,
                    Stroke = DropWavesStroke,
                    OpacityMask = opacitymask,
                    Margin = new Thickness(0, 0, 0, 0)
                };

                _dropEllipses.Add(ring);
            }

            _dwlen = DropWavesAmount * DropWavesInterval;
            _frameDelay = (int)(1000 / DropWavesAnimFPS);


            // Makes bindings re-read both margins, which depend on DropWavesDiameter.
            OnPropertyChanged("DropWavesContainerMargin");
            OnPropertyChanged("ControlContainerMargin");
        }

        /// <summary>
        /// Maps progress t onto ring sizes. The front travels stagger + diameter, and ring i trails
        /// it by i × interval; a ring is shown only while its own distance r lies in [0, D].
        /// Example with the defaults at t = 0.5: len = 44.5, so ring 0 is about 51.8 across and
        /// ring 4 (r = 24.5) is about 39.3.
        /// </summary>
        void _calcDropWaves(double t)
        {
            // Skips the frame when t is out of range, or when DropWavesAmount was changed without
            // a rebuild.
            if (_dropEllipses.Count != DropWavesAmount || t < 0 || t > 1) return;

            double len = t * (_dwlen + DropWavesDiameter);

            for (int i = 0; i < DropWavesAmount; i++)
            {
                double r = len - (i * DropWavesInterval);

                Ellipse e = _dropEllipses[i];

                if (r > DropWavesDiameter || r < 0)
                {
                    e.Visibility = Visibility.Collapsed;
                    continue;
                }

                // Maps r linearly from [0, D] onto diameters [24, D].
                r = _myDiameter + (r / DropWavesDiameter * (DropWavesDiameter - _myDiameter));

                e.Visibility = Visibility.Visible;
                e.Height = e.Width = r;
            }
        }
        
        public ObservableCollection<Ellipse> DropWaveEllipses
        {
            get => _dropEllipses;
        }

        public Thickness DropWavesContainerMargin
        {
            get
            {
                // Pulls left and top out by half the growth: -(64 - 24) / 2 = -20 with the
                // defaults.
                _margin.Left = _margin.Top = -(DropWavesDiameter - _myDiameter) / 2;
                return _margin;
            }
        }

        public Thickness ControlContainerMargin
        {
            get
            {
                // Pulls right and bottom in by the same half-growth as the other margin.
                _gridmargin.Right = _gridmargin.Bottom = -(DropWavesDiameter - _myDiameter) / 2;
                return _gridmargin;
            }
        }

        /// <summary>
        /// Resetting the state lays out the old rings for t = 0 before they are rebuilt. The thread
        /// is a background thread, so it does not keep the process alive.
        /// </summary>
        public void Animate()
        {
            DropWavesAnimState = 0;
            _initDropWaveEllipses();

            _animThread = new Thread(_run)
            {
                IsBackground = true
            };
            _animThread.Start();
        }

        public int DropWavesAmount
        {
            get => (int)GetValue(DropWavesAmountProperty);
            set
            {
                SetValue(DropWavesAmountProperty, value);
            }
        }

        public double DropWavesInterval
        {
            get => (double)GetValue(DropWavesIntervalProperty);
            set
            {
                SetValue(DropWavesIntervalProperty, value);
            }
        }

        public double DropWavesStrokeThickness
        {
            get => (double)GetValue(DropWavesStrokeThicknessProperty);
            set
            {
                SetValue(DropWavesStrokeThicknessProperty, value);
            }
        }

        public Brush DropWavesStroke
        {
            get => (Brush)GetValue(DropWavesStrokeProperty);
            set
            {
                SetValue(DropWavesStrokeProperty, value);
            }
        }

        private static void OnDropWavesDiameterChanged(DependencyObject dobj, DependencyPropertyChangedEventArgs e)
        {
            var bubble = dobj as EventNoticeBubble;
            if (bubble == null) return;

            // Setting the same value again raises no further change. The rebuild then recomputes
            // the mask, the gradient stop and the margins for the new diameter.
            bubble.DropWavesDiameter = (double)e.NewValue;
            bubble._initDropWaveEllipses();
        }

        public double DropWavesDiameter
        {
            get => (double)GetValue(DropWavesDiameterProperty);
            set
            {
                SetValue(DropWavesDiameterProperty, value);
            }
        }

        public int DropWavesAnimTime
        {
            get => (int)GetValue(DropWavesAnimTimeProperty);
            set
            {
                SetValue(DropWavesAnimTimeProperty, value);
            }
        }

        /// <summary>
        /// A double wrapper over an int property. The setter truncates, so 29.9 is stored as 29.
        /// </summary>
        public double DropWavesAnimFPS
        {
            get => (int)GetValue(DropWavesAnimFPSProperty);
            set
            {
                SetValue(DropWavesAnimFPSProperty, (int)value);
            }
        }

        /// <summary>
        /// Rings are resized only through this setter. Changing the property by binding or SetValue
        /// updates the value without calling _calcDropWaves.
        /// </summary>
        public double DropWavesAnimState
        {
            get => (double)GetValue(DropWavesAnimStateProperty);
            set
            {
                SetValue(DropWavesAnimStateProperty, value);
                _calcDropWaves(value);
                OnPropertyChanged(nameof(DropWavesAnimState));
            }
        }

        #region NotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        #endregion
    }
}
