using System.Windows;
using System.Windows.Input;
using GALVETIX.Swift.CPS.Helpers;
using GALVETIX.Swift.CPS.Models;
using GALVETIX.Swift.CPS.Proxy;
using GALVETIX.Swift.DeviceConnectors;
using GALVETIX.Swift.CPS.ViewModels.ConfigurationViewModels;
using GALVETIX.Swift.Configurations.Models;
using GALVETIX.Swift.CPS.Views;

namespace GALVETIX.Swift.CPS.ViewModels.ConfigurationViewModels
{
    /// <summary>
    /// Вью модель для работы с лицензиями.Слой между представлением и моделью
    /// </summary>
    public class DeviceInformationViewModel : NotifycationAndValidationObject
    {
        #region Fields
        // дефолтный конфигурационный объект
        private SwiftDevice m_infDevice;
        // команда для обновления прошивки
        private ICommand m_checkLicencebyDeviceCommand;
        // команда для вычитывания памяти
        private ICommand m_openWindowommand;
        // команда для копирования в буфер обмена
        private ICommand m_copyToClipboardCommand;

        private DeviceInformation _configuration;

        #endregion

        #region Constructor

        /// <summary>
        /// Конструктор по умолчанию
        /// </summary>
        /// <param name="inf">Конфигурационный объект</param>
        public DeviceInformationViewModel(SwiftDevice inf)
        {
            // Null input leaves m_infDevice null; SupportFirmware and SupportMemory then return
            // false.
            if (inf != null && inf.DeviceInfo != null)
            {
                m_infDevice = inf;
            }
        }

        /// <summary>
        /// Конструктор для проверки в браузере
        /// </summary>
        public DeviceInformationViewModel()
        {
        }

        #endregion

        #region Commands

        /// <summary>
        /// Обновление прошивки
        /// </summary>
        public ICommand UpdateFirmwareCommand
        {
            get
            {
                // Reuses the m_checkLicencebyDeviceCommand field, which here holds the firmware
                // update command.
                return m_checkLicencebyDeviceCommand ??
                       (m_checkLicencebyDeviceCommand = new DelegateCommand(
                           () => UpdateFirmwareWindowView.ShowDialog(UserSettings.Current.ConnectionType)));
            }
        }
        
        /// <summary>
        /// Поддержка прошивки
        /// </summary>
        public bool SupportFirmware => m_infDevice != null && m_infDevice.SupportFirmwareUpdate != null;

        /// <summary>
        /// Команда продцедуры вычитывания памяти устройства
        /// </summary>
        public ICommand ReadMemoryCommand
        {
            get
            {
                // Reuses the m_openWindowommand field, which here holds the memory read command.
                return m_openWindowommand ??
                       (m_openWindowommand = 
                           new DelegateCommand(() =>{ SwiftDeviceConnectorProxy.ReadExternalMemoryToFile(m_infDevice);}));
            }
        }

        /// <summary>
        /// Поддержка вычитывания памяти устройства
        /// </summary>
        public bool SupportMemory => m_infDevice != null &&
                                     m_infDevice.Connection != null &&
                                     m_infDevice.SupportExternalMemory != null;

        /// <summary>
        /// Команда для копирования в буфер обмена
        /// </summary>
        public ICommand CopyToClipboard
        {
            get
            {
                return m_copyToClipboardCommand ?? 
                       (m_copyToClipboardCommand = new DelegateCommand(() =>
                       {
                           // Dereferences m_infDevice directly, so it expects the view model to
                           // have been built with a device.
                           System.Windows.Clipboard.SetText(m_infDevice.DeviceInfo.Dump());
                       }));
            }
        }
        /// <summary>
        /// Модель (Лицензии, сервиса)
        /// </summary>
        public DeviceInformation Model
        {
            get { return _configuration; }
            set
            {
                if (_configuration != value)
                {
                    _configuration = value;
                }
            }
        }
        #endregion

        /// <summary>
        /// Получить актуальное состояние устройства
        /// </summary>
        /// <returns></returns>
        public SwiftDevice GetDevice()
        {
            return m_infDevice;
        }
    }
}
