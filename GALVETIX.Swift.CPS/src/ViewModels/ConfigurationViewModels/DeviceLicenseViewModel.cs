/*
 * Backs the device license panel. The constructor builds a DeviceInformationModel from the
 * connected device's info. Two commands either fetch the owner and a masked license key from the
 * activation service, or open the license activator dialog. Both command actions follow the same
 * path: test the service, re-read the device over its connection, confirm the serial number still
 * matches, then act. The shared m_cts field is non-null only while that device read runs, and both
 * commands' can-execute checks require it to be null, so neither can start while a read is in
 * progress.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using GALVETIX.Swift.CPS.Helpers;
using GALVETIX.Swift.CPS.Models;
using GALVETIX.Swift.CPS.Proxy;
using GALVETIX.Swift.CPS.Views;
using GALVETIX.Swift.CPS.Views.ElBaseModeViews;
using GALVETIX.Swift.DeviceConnectors;
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.SLM.ActivationServiceCaller;
using ActivationServiceProxy = GALVETIX.SLM.ActivationServiceCaller.ActivationServiceProxy;

      namespace GALVETIX.Swift.CPS.ViewModels.ConfigurationViewModels
{
    /// <summary>
    /// Вью модель для работы с лицензиями.Слой между представлением и моделью
    /// </summary>
    public class DeviceLicenseViewModel
    {
        #region Fields

        // команда для открытия окна
        private ICommand m_openWindowommand;
        // команда для проверки лицензии
        private ICommand m_checkLicencebyDeviceCommand;
        // дефолтный конфигурационный объект
        private readonly SwiftDevice m_infDevice;

        /// <summary>
        /// Set only for the duration of a GetDeviceAsync call; null means no device read is
        /// running.
        /// </summary>
        private CancellationTokenSource m_cts;

        #endregion

        #region Constructor

        /// <summary>
        /// Конструктор по умолчанию
        /// </summary>
        /// <param name="inf">Конфигурационный объект</param>
        public DeviceLicenseViewModel(SwiftDevice inf)
        {
            // Without a device or its DeviceInfo, both m_infDevice and Model stay null and neither
            // command can execute.
            if (inf != null && inf.DeviceInfo != null)
            {
                m_infDevice = inf;
                Model = DictionaryLicenceDevice.GetDeviceInfo(inf.DeviceInfo,
                    new DeviceInformationModel());
            }
        }

        #endregion
        #region Commands
        /// <summary>
        /// Проверка лицензии рации
        /// </summary>
        public ICommand CheckLicencebyDeviceCommand
        {
            get
            {
                // Enabled only when no read is running, a connection exists, and the serial number
                // is present and differs from SwiftDeviceInfo.Unknown's serial number.
                return m_checkLicencebyDeviceCommand ??
                       (m_checkLicencebyDeviceCommand = new DelegateCommand(AddAddititionalInfo,

                        () => m_cts == null && m_infDevice?.Connection != null &&
                              m_infDevice.DeviceInfo?.SerialNumber != null && !m_infDevice.DeviceInfo.SerialNumber
                                  .SequenceEqual(SwiftDeviceInfo.Unknown.SerialNumber)));
            }
        }
        /// <summary>
        /// Открытие окна с лицензиями рации
        /// </summary>
        public ICommand OpenWindowCommand
        {
            get
            {
                return m_openWindowommand ??
                       (m_openWindowommand = new DelegateCommand(OpenWindow,
                           () => m_cts == null && m_infDevice?.Connection != null && (m_infDevice.DeviceInfo?.SerialNumber != null) &&
                                 !m_infDevice.DeviceInfo.SerialNumber.SequenceEqual(
                                     SwiftDeviceInfo.Unknown.SerialNumber)));
            }
        }

        /// <summary>
        /// Поддержка сложной логики
        /// </summary>
        public bool EvenLogicSupported => m_infDevice?.SupportEventLogic != null;

        /// <summary>
        /// Модель (Лицензии, сервиса)
        /// </summary>
        public DeviceInformationModel Model { get; set; }

        #endregion
        #region Methods

        /// <summary>
        /// Добавление дополнительной информации
        /// </summary>
        private async void AddAddititionalInfo()
        {
            // Если сервис недоступен, показать не доступность
            if (!await ActivationServiceProxy.Proxy.TestService())
            {
                MessageBoxManager.ShowInfo(Properties.Resources.LicenseNot);
                return;
            }

            SwiftDevice device;

            // The token source is disposed at the end of the using block, and the field is then
            // cleared so the commands' can-execute checks pass again.
            using (m_cts = new CancellationTokenSource())
            {
                device = await SwiftDeviceConnectorProxy.GetDeviceAsync(m_infDevice.Connection, m_cts, false);
            }

            m_cts = null;

            if (device == null)
            {
                MessageBoxManager.ShowInfo(Properties.Resources._msg_device_NotFound);
                return;
            }


            // Guards against a different device having been attached since this view model was
            // created; the same not-found message is shown as for a missing device.
            if (!m_infDevice.DeviceInfo.SerialNumber.SequenceEqual(device.DeviceInfo.SerialNumber))
            {
                MessageBoxManager.ShowInfo(Properties.Resources._msg_device_NotFound);
                return;
            }

            var licenses = await ActivationServiceProxy.Proxy.GetActivatedLicensesOnDeviceAsync(
              device.DeviceInfo.SerialNumber);
            if (licenses == null || !licenses.Any())
            {
                MessageBoxManager.ShowInfo(Properties.Resources.NoHaveInformationAboutDevice);
                return;
            }
            // Only the first activated license is shown, both for the owner and for the key.
            Model.Owner = licenses.First().OwnerClient;
            ConvertLicense(licenses.First().LicenseKey.ToString());
            Model.AdditionInfo = Visibility.Visible;
        }

        /// <summary>
        /// Открытие окна
        /// </summary>
        private async void OpenWindow()
        {

            // Если сервис недоступен, показать не доступность
            if (!await ActivationServiceProxy.Proxy.TestService())
            {
                MessageBoxManager.ShowInfo(Properties.Resources.LicenseNot);
                return;
            }

            // получение устройства
            SwiftDevice device;

            using (m_cts = new CancellationTokenSource())
            {
                device = await SwiftDeviceConnectorProxy.GetDeviceAsync(m_infDevice.Connection, m_cts, false);
            }


            m_cts = null;

            // Unlike AddAddititionalInfo, a missing device returns here without any message.
            if (device == null)
            {
                return;
            }

            if (!m_infDevice.DeviceInfo.SerialNumber.SequenceEqual(device.DeviceInfo.SerialNumber))
            {
                MessageBoxManager.ShowInfo(Properties.Resources._msg_device_NotFound);
                return;
            }

            var win = new LicenseActivator(device);

            // показать окно.
            win.ShowDialog();

            // The dialog may have changed the device's licenses, so the freshly read DeviceInfo
            // replaces the stored one and the model's license status is refreshed from it.
            m_infDevice.DeviceInfo = device.DeviceInfo;
            Model.UpdateLicensesStatus(m_infDevice.DeviceInfo);
        }

        /// <summary>
        /// Masks every character of the key except the dashes and the last group. Example:
        /// ABCD-EFGH-IJKL splits into three groups and becomes ****-****-****. The first two masked
        /// groups are joined with dashes, and the original last group is appended, giving
        /// ****-****-IJKL. An empty key, or one without a dash, leaves Model.License unchanged.
        /// </summary>
        private void ConvertLicense(string rews)
        {
            if (rews != string.Empty)
            {
                string[] winRr = rews.Split(new char[] { '-' });
                if (winRr.Length > 1)
                {
                    char[] refStr = rews.ToCharArray();
                    if (refStr.Length != 0)
                    {
                        rews = string.Empty;
                        foreach (char c in refStr)
                        {
                            char a = '-';
                            if (c != a)
                            {
                                rews += "*";
                            }
                            else
                            {
                                rews += c.ToString();
                            }
                        }
                    }
                    string[] resultRows = rews.Split(new char[] { '-' });
                    string result = "";
                    // Stops before the last masked group, which is replaced by the unmasked last
                    // group of the original key.
                    for (int i = 0; i < resultRows.Length - 1; i++)
                    {
                        result += resultRows[i] + "-";
                    }
                    Model.License = result + winRr.Last();
                }
            }
            
        }

        #endregion
    }
}
