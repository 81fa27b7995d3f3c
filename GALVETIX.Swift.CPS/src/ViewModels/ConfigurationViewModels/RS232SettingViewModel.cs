/*
 * Binds a Wisenet device's serial-port settings, held in an RS232SettingsBase object, to the view:
 * baud rate, parity, stop bits, character length, response timeout, inter-packet delay and data
 * block size. Each property reads and writes that object directly and raises a change
 * notification, and null writes are ignored. GetConfigurationHash sums the property hashes into
 * one number, and Configuration lets shared code swap in another RS232SettingsBase.
 */
using GALVETIX.Swift.CPS.Helpers;
using GALVETIX.Swift.Configurations.Models;
using GALVETIX.Swift.Configurations.Models.RS232;
using System.Windows.Input;

namespace GALVETIX.Swift.CPS.ViewModels.ConfigurationViewModels
{
    /// <summary>
    /// View model for Wisenet device RS232 Settings
    /// </summary>
    public class RS232SettingViewModel : NotifycationAndValidationObject, IConfigurationViewModel
    {
        /// <summary>
        /// Defaults to an RS232StmV1Settings instance so the configuration can be read after the
        /// parameterless constructor.
        /// </summary>
        private RS232SettingsBase _configuration = new GALVETIX.Swift.Configurations.Models.RS232.Stm32.RS232StmV1Settings();

        private string _tipShownParameter = string.Empty;

        private string _currentTip;

        /// <summary>
        /// Конструктор модели для использованя в браузере
        /// </summary>
        /// <param name="configuration"></param>
        public RS232SettingViewModel(RS232SettingsBase configuration)
        {
            // Assigned directly, bypassing the type check in Configuration, so null is stored as
            // given.
            _configuration = configuration;
        }

        /// <summary>
        /// Конструктор по умолчанию
        /// </summary>
        public RS232SettingViewModel()
        {
        }

        #region Commands

        /// <summary>
        /// Отобразить подсказку
        /// </summary>
        public ICommand ShowTipCommand
        {
            get
            {
                // A new command object is built on every read of this property.
                return new DelegateCommand<string>(ShowTip);
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Настройка отображения подсказки
        /// </summary>
        /// <param name="tipShownParameter">Параметр отображения подсказки</param>
        private void ShowTip(string tipShownParameter)
        {
            _tipShownParameter = tipShownParameter;
        }

        /// <summary>
        /// Обработчик события на смену языка-перезаписываем валидуруемое поле
        /// </summary>
        /// <param name="newLanguage">Новый язык</param>
        private void ChangeAppLanguageEventHandler(System.Globalization.CultureInfo newLanguage)
        {
            // Re-applies the last tip parameter, which only makes ShowTip store the same value
            // again.
            ShowTip(_tipShownParameter);
        }
        #endregion

        #region IConfigurationViewModel implementation
        /// <summary>
        /// Конфигурация настроек RS232
        /// </summary>
        public ConfigurationModelBase Configuration
        {
            get
            {
                return _configuration;
            }
            set
            {
                // Only an RS232SettingsBase replaces the current object; other types and null are
                // ignored.
                if (value as RS232SettingsBase == null)
                {
                    return;
                }
                _configuration = value as RS232SettingsBase;
            }
        }

        /// <summary>
        /// Get configurations hash summ
        /// </summary>
        /// <returns>Hash</returns>
        public int GetConfigurationHash()
        {
            // Sum of the seven property hashes, with each null value counting 0. For example, with
            // only TimeOut = 1000 set, the result is 1000, because a uint hashes to its own value.
            return 0
                + (BaudRate == null ? 0 : BaudRate.GetHashCode())
                + (ParityType == null ? 0 : ParityType.GetHashCode())
                + (NumberOfStopBits == null ? 0 : NumberOfStopBits.GetHashCode())
                + (CharacterLength == null ? 0 : CharacterLength.GetHashCode())
                + (TimeOut == null ? 0 : TimeOut.GetHashCode())
                + (TimeGuard == null ? 0 : TimeGuard.GetHashCode())
                + (MaxPduSize == null ? 0 : MaxPduSize.GetHashCode());
        }
        #endregion

        #region Properties

        /// <summary>
        /// Скорость передачи данных
        /// </summary>
        public RS232BaudRate? BaudRate
        {
            get
            {
                return _configuration.BaudRate;
            }
            set
            {
                // A null write returns before storing or notifying, so the view cannot clear a
                // value once it is set; every setter in this class follows this rule except
                // CurrentTip's.
                if (value == null)
                {
                    return;
                }

                _configuration.BaudRate = value;
                OnPropertyChanged("BaudRate");
            }
        }

        /// <summary>
        /// Тип четности
        /// </summary>
        public RS232ParityType? ParityType
        {
            get
            {
                return _configuration.ParityType;
            }
            set
            {
                if (value == null)
                {
                    return;
                }

                _configuration.ParityType = value;
                OnPropertyChanged("ParityType");
            }
        }

        /// <summary>
        /// Количество стоп-бит
        /// </summary>
        public RS232NumberOfStopBits? NumberOfStopBits
        {
            get
            {
                return _configuration.NumberOfStopBits;
            }
            set
            {
                if (value == null)
                {
                    return;
                }

                _configuration.NumberOfStopBits = value;
                OnPropertyChanged("NumberOfStopBits");
            }
        }

        /// <summary>
        /// Количество битов в символе данных
        /// </summary>
        public RS232CharacterLength? CharacterLength
        {
            get
            {
                return _configuration.CharacterLength;
            }
            set
            {
                if (value == null)
                {
                    return;
                }

                _configuration.CharacterLength = value;
                OnPropertyChanged("CharacterLength");
            }
        }

        /// <summary>
        /// Максимальное время отклика в миллисекундах (SERIAL_TIMEOUT)
        /// </summary>
        public uint? TimeOut
        {
            get
            {
                return _configuration.TimeOut;
            }
            set
            {
                if (value == null)
                {
                    return;
                }

                _configuration.TimeOut = value;
                OnPropertyChanged("TimeOut");
            }
        }

        /// <summary>
        /// Ожидание между пакетами в миллисекундах (SERIAL_DELAY)
        /// </summary>
        public uint? TimeGuard
        {
            get
            {
                return _configuration.TimeGuard;
            }
            set
            {
                if (value == null)
                {
                    return;
                }

                _configuration.TimeGuard = value;
                OnPropertyChanged("TimeGuard");
            }
        }

        /// <summary>
        /// Размер блока данных `Data` в байтах (SERIAL_PDU_SIZE)
        /// </summary>
        public uint? MaxPduSize
        {
            get
            {
                return _configuration.MaxPduSize;
            }
            set
            {
                if (value == null)
                {
                    return;
                }

                _configuration.MaxPduSize = value;
                OnPropertyChanged("MaxPduSize");
            }
        }

        /// <summary>
        /// Текущая подсказка
        /// </summary>
        public string CurrentTip
        {
            get
            {
                return this._currentTip;
            }

            set
            {
                // Stored and announced on every set, even when the value is null or unchanged.
                this._currentTip = value;
                this.OnPropertyChanged("CurrentTip");
            }
        }
        #endregion
    }
}
