/*
 * User control that hosts a rule, action or condition editor chosen by Init, exposing
 * configuration, rule, title and hosted controls as dependency properties with itself as
 * DataContext. Init has to run after construction to set the editor type and create LodgerControl.
 * The Loaded handler then, for the Rule type only, expands the second grid row after a short
 * delay, using a pool thread and marshalling the change back through the dispatcher. Save forwards
 * to the hosted control.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using GALVETIX.Common.Helpers;
using GALVETIX.Swift.EL.Modules;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.WpfControls.Helpers;
using GALVETIX.Swift.WpfControls.Rule.Actions;
using GALVETIX.Swift.WpfControls.Rule.Conditions;
using System.Threading;

namespace GALVETIX.Swift.WpfControls.Rule
{
    public partial class EventHostControl : UserControl, INotifyPropertyChanged, ISave
    {
        #region DependencyProperty

        public static readonly DependencyProperty ElConfigurationProperty =
            DependencyProperty.Register("ElConfiguration", typeof (SwiftElConfiguration), typeof (EventHostControl));

        public static readonly DependencyProperty RuleProperty =
            DependencyProperty.Register("Rule", typeof (SwiftElEventModule), typeof (EventHostControl));

        public static readonly DependencyProperty TitleProperty =
            DependencyProperty.Register("Title", typeof (string), typeof (EventHostControl));

        public static readonly DependencyProperty LodgerControlProperty =
            DependencyProperty.Register("LodgerControl", typeof (Control), typeof (EventHostControl));

        public static readonly DependencyProperty LodgerControl2Property =
            DependencyProperty.Register("LodgerControl2", typeof(Control), typeof(EventHostControl));

        #endregion

        /// <summary>
        /// Defaults to Rule, so the Loaded handler expands the second row even if Init is never
        /// called.
        /// </summary>
        private EnumRuleControlType m_controlType = EnumRuleControlType.Rule;

        public EventHostControl()
        {
            InitializeComponent();
            // Title is registered without a default value, so it starts as null and gets the
            // "Title" placeholder.
            if (string.IsNullOrEmpty(Title))
            {
                Title = @"Title";
            }
            // XAML bindings resolve against this control's own properties.
            DataContext = this;
            Loaded += EventHostControl_Loaded;
        }

        public void Init(EnumRuleControlType controlType, SwiftElConfiguration config, SwiftElEventModule rule, string title)
        {
            m_controlType = controlType;
            ElConfiguration = config;
            Rule = rule;
            Title = title;
            var myCurrentEventHost = this;
            if (m_controlType == EnumRuleControlType.Rule)
            {
                LodgerControl = RuleHelper.CreateCustomRuleEditorControl(ElConfiguration, Rule);
                new EventHostControl();
            }
            else if (m_controlType == EnumRuleControlType.Actions)
            {
                // The timeline editor takes the whole first row, and the second row is collapsed
                // to zero height.
                LodgerControl = new Actions.TimeLineEditor(ElConfiguration, Rule, Rule.Action);

                row1.Height = new GridLength(1, GridUnitType.Star);
                row2.Height = new GridLength(0);
            }
            else if (m_controlType == EnumRuleControlType.Conditions)
            {
                LodgerControl = new ConditionsControl(ElConfiguration, Rule);
                // myCurrentEventHost is this control, so the host itself gets a margin of -1 on
                // every side.
                myCurrentEventHost.Margin = new Thickness(-1);
            }
        }

        private void EventHostControl_Loaded(object sender, RoutedEventArgs e)
        {
            //первая колонка должна быть пустая. Вторая - заполняется отложенно в зависимости от его типа
            if (m_controlType != EnumRuleControlType.Rule)
            {
                return;
            }

            // The 100 ms wait runs on a pool thread so the UI thread is not blocked; the row
            // change is posted back to the dispatcher because row2 belongs to the UI thread. Any
            // exception is swallowed.
            ThreadPool.QueueUserWorkItem(delegate
                        { 
                            try
                            {
                                Thread.Sleep(100);
                                Application.Current.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(() =>
                                {
                                    row2.Height = new GridLength(1, GridUnitType.Star);
                                }));
                            }
                            catch
                            {
                            }
                        });
        }

        #region Properties

        public SwiftElConfiguration ElConfiguration
        {
            get { return (SwiftElConfiguration) GetValue(ElConfigurationProperty); }
            set { SetValue(ElConfigurationProperty, value); }
        }

        public SwiftElEventModule Rule
        {
            get { return (SwiftElEventModule) GetValue(RuleProperty); }
            set { SetValue(RuleProperty, value); }
        }

        public string Title
        {
            get { return (string) GetValue(TitleProperty); }
            set
            {
                // Besides the dependency property change, PropertyChanged is raised, but only when
                // the value is set through this CLR setter, not when a binding calls SetValue
                // directly.
                SetValue(TitleProperty, value);
                onPropertyChanged("Title");
            }
        }

        public Control LodgerControl
        {
            get { return (Control) GetValue(LodgerControlProperty); }
            set
            {
                SetValue(LodgerControlProperty, value);
                onPropertyChanged("LodgerControl");
            }
        }

        public Control LodgerControl2
        {
            get { return (Control)GetValue(LodgerControl2Property); }
            set
            {
                SetValue(LodgerControl2Property, value);
                onPropertyChanged("LodgerControl2");
            }
        }
        #endregion

        #region Events

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Method

        protected void onPropertyChanged(string propertyName)
        {
            // The handler is copied to a local so that an unsubscribe between the null check and
            // the call cannot leave it null.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion Methods

        #region Implementation of ISave
        /// <summary>
        /// Метод сохранения информации о контроле
        /// </summary>
        public void Save()
        {
            // The direct cast throws InvalidCastException when LodgerControl does not implement
            // ISave; a null LodgerControl casts to null and is skipped.
            ISave save = (ISave)LodgerControl;
            if (save != null)
            {
                save.Save();
            }
        }
        #endregion
    }
}
