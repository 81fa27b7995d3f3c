/*
 * Lets the user type a license key and check it against the activation service, showing the result
 * as an icon state and the matching license. Each key edit resets the result. When the text parses
 * as a Guid, the service is reported alive and no check is running, the lookup in CheckKey_OnClick
 * starts at once. The lookup stores the returned license and sets LicenseKeyValidation, whose
 * change callback pushes the new mode to the icon shortly afterwards on the dispatcher. The window
 * subscribes to the proxy's ServiceAliveChanged in the constructor and unsubscribes in OnClosing;
 * losing the service forces the Invalid mode.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using GALVETIX.Swift.CPS.Annotations;
using GALVETIX.Swift.CPS.Controls;
using GALVETIX.Swift.CPS.Logging;
using GALVETIX.Swift.CPS.ViewModels;
using GALVETIX.Swift.CPS.Views;
using GALVETIX.SLM.ActivationServiceCaller;
using GALVETIX.SLM.CustomModels.Entities;
using GALVETIX.SLM.CustomModels.Annotations;
using License = GALVETIX.SLM.CustomModels.Entities.License;

namespace GALVETIX.Swift.CPS.Views.ElBaseModeViews
{
    /// <summary>
    /// Логика взаимодействия с LicenseInfo.xaml
    /// </summary>
    public partial class LicenseInfo : Window, INotifyPropertyChanged
    {
        #region properties

        #region private
        /// <summary>
        /// Set while a lookup is awaited, so a second lookup cannot start and the LicenseKey setter
        /// does not enable the check button or start a check during that time.
        /// </summary>
        private bool m_inProgress;
        private bool m_isServiceAlive;
        private License m_currentLicense;
        private string m_licenseKey;
        /// <summary>
        /// Filled by Guid.TryParse in the LicenseKey setter and passed to GetLicenseAsync; on a
        /// failed parse it becomes Guid.Empty, but the check button is then disabled.
        /// </summary>
        private Guid m_licenseGiud;

        #endregion

        #region public

        /// <summary>
        /// The change callback routes every new value through ApplyLicenseKeyValidation; WPF does
        /// not call it when the same value is set again.
        /// </summary>
        public static readonly DependencyProperty LicenseKeyValidationProperty =
            DependencyProperty.Register("LicenseKeyValidation", typeof (LicenseKeyValiationMode),
                    typeof (LicenseInfo),
                    new UIPropertyMetadata(LicenseKeyValidationChanged));
        public bool IsServiceAlive
        {
            get { return m_isServiceAlive; }
            set
            {
                if (m_isServiceAlive != value)
                {
                    m_isServiceAlive = value;

                    // Losing the service marks the key Invalid whatever the last result was;
                    // regaining it does not re-run the check.
                    if (!m_isServiceAlive)
                    {
                        LicenseKeyValidation = LicenseKeyValiationMode.Invalid;
                    }

                    OnPropertyChanged(nameof(IsServiceAlive));
                }
            }
        }

        public string LicenseKey
        {
            get { return m_licenseKey; }
            set
            {
                if (m_licenseKey != value)
                {
                    m_licenseKey = value;
                    OnPropertyChanged(nameof(LicenseKey));
                    // Any edit drops the previous result, so an earlier license is never shown
                    // against a new key; the field is cleared directly, so no CurrentLicense or
                    // OwnerClient notification is raised here.
                    LicenseKeyValidation = LicenseKeyValiationMode.NoValidation;
                    m_currentLicense = null;

                    // Example: "abc" fails to parse, so the button is disabled and nothing is
                    // sent; a well-formed Guid, with the service alive and no check running,
                    // enables the button and starts the check immediately.
                    var bEn = Guid.TryParse(m_licenseKey, out m_licenseGiud) && m_isServiceAlive && (!m_inProgress);

                    CheckButton.IsEnabled = bEn;

                    if (bEn)
                    {
                        CheckKey_OnClick(null, null);
                    }
                }
            }
        }

        public LicenseKeyValiationMode LicenseKeyValidation
        {
            get { return (LicenseKeyValiationMode)GetValue(LicenseKeyValidationProperty); }
            set { SetValue(LicenseKeyValidationProperty, value); }
        }
        #endregion

        public void ApplyLicenseKeyValidation()
        {
            // Waits 30 ms on a pool thread, then queues the icon update on the application
            // dispatcher; any exception while scheduling is swallowed.
            ThreadPool.QueueUserWorkItem(a =>
            {
                try
                {
                    Thread.Sleep(30);
                    Application.Current.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal,
                        (Action)(() => { setIconLicenseKeyValidation(); }));
                }
                catch { /* ignore */ }
            });


        }

        private void setIconLicenseKeyValidation()
        {
            stateIconControl.LicState = LicenseKeyValidation;
        }

        /// <summary>
        /// Empty string rather than null while no license is loaded.
        /// </summary>
        public string OwnerClient => m_currentLicense == null ? string.Empty : m_currentLicense.OwnerClient;

        public License CurrentLicense
        {
            get { return m_currentLicense; }
            private set
            {
                m_currentLicense = value;
                OnPropertyChanged(nameof(CurrentLicense));
                OnPropertyChanged(nameof(OwnerClient));
            }
        }
        #endregion

        #region ctor
        public LicenseInfo()
        {
            Owner = Application.Current.MainWindow;
            ShowInTaskbar = true;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
            // Setting true only raises PropertyChanged, so it is harmless before the controls
            // exist.
            IsServiceAlive = true;

            ActivationServiceProxy.Proxy.ServiceAliveChanged += OnProxyOnServiceAliveChanged;
            InitializeComponent();
            // Set after InitializeComponent so the queued icon update finds stateIconControl.
            LicenseKeyValidation = LicenseKeyValiationMode.NoValidation;

            Loaded += LicenseActivator_Loaded;
        }

        private static void LicenseKeyValidationChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            var ctrl = o as LicenseInfo;
            if (ctrl != null)
                ctrl.ApplyLicenseKeyValidation();
        }

        #endregion

        #region private Methods

        private async void CheckKey_OnClick(object sender, RoutedEventArgs e)
        {
            // A click or key edit that arrives while a check is running is ignored, and the newer
            // key is not re-checked automatically afterwards.
            if (m_inProgress)
            {
                return;
            }

            m_inProgress = true;

            try
            {
                // The icon shows the neutral state while the service call is pending.
                stateIconControl.LicState = LicenseKeyValiationMode.NoValidation;
                CurrentLicense = await ActivationServiceProxy.Proxy.GetLicenseAsync(m_licenseGiud);
                // A null result, or a license whose Status is false, gives Invalid.
                LicenseKeyValidation = m_currentLicense != null && m_currentLicense.Status
                    ? LicenseKeyValiationMode.Valid
                    : LicenseKeyValiationMode.Invalid;
            }
            catch (Exception ex)
            {
                Logger.WriteError(ex.Message, ex);
                // A failed call ends in NoValidation rather than Invalid.
                LicenseKeyValidation = LicenseKeyValiationMode.NoValidation;
            }

            // Sets the icon at once, in addition to the delayed update queued by the property
            // callback.
            stateIconControl.LicState = LicenseKeyValidation;

            m_inProgress = false;
        }

        private void LicenseActivator_Loaded(object sender, RoutedEventArgs e)
        {
            if (!LicText.IsFocused)
            {
                LicText.Focus();
                Keyboard.Focus(LicText);
            }
        }

        private void OnProxyOnServiceAliveChanged(object sender, ServiceAliveChangedEventArgs args)
        {
            IsServiceAlive = args.IsServiceAlive;
        }

        #endregion

        protected override void OnClosing(CancelEventArgs e)
        {
            // Pairs with the subscription made in the constructor.
            ActivationServiceProxy.Proxy.ServiceAliveChanged -= OnProxyOnServiceAliveChanged;
            base.OnClosing(e);

        }

        #region INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
