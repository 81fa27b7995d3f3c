/*
 * Exposes a GPRSSettings object to the view as bindable properties. Each getter and setter reads
 * or writes straight through to that object and raises OnPropertyChanged. Two static validators,
 * attached by CustomValidation attributes, check the device ID and the server IP.
 * GetConfigurationHash adds the property hashes into a single number, and Configuration lets the
 * shared IConfigurationViewModel code swap in another GPRSSettings instance.
 */
using GALVETIX.Swift.CPS.Helpers;
using GALVETIX.Swift.Configurations.Models;
using System;
using System.ComponentModel.DataAnnotations;
using System.Windows.Input;

namespace GALVETIX.Swift.CPS.ViewModels.ConfigurationViewModels
{
    /// <summary>
    /// View model for GPRS Settings
    /// </summary>
    public class GPRSSettingsViewModel : NotifycationAndValidationObject, IConfigurationViewModel
    {
        /// <summary>
        /// Starts as an empty GPRSSettings so the properties can be read even after the
        /// parameterless constructor.
        /// </summary>
        private GPRSSettings _configuration = new GPRSSettings();

        private string _tipShownParameter = string.Empty;

        private string _currentTip;

        /// <summary>
        /// Конструктор модели для использованя в браузере
        /// </summary>
        /// <param name="configuration"></param>
        public GPRSSettingsViewModel(GPRSSettings configuration)
        {
            // Goes through the Configuration setter, so a null argument keeps the default empty
            // settings instead of being stored.
            Configuration = configuration;
        }

        /// <summary>
        /// Конструктор по умолчанию
        /// </summary>
        public GPRSSettingsViewModel()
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
                // A new command object is built on each read of this property.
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
            // Re-raises change notifications for the two validated properties so bindings read
            // them again and their validation messages can be shown in the new language.
            OnPropertyChanged(nameof(DeviceId));
            OnPropertyChanged(nameof(ServerIp));
        }

        /// <summary>
        /// Проверка введеного ID устройства
        /// </summary>
        /// <param name="obj">Проверяемый объект</param>
        /// <param name="context">Контекст проверки</param>
        /// <returns>Если не ок, то ошибка</returns>
        public static ValidationResult DeviceIdValidation(object obj, ValidationContext context)
        {
            // A null value passes. A non-null value is unboxed as uint and only 0 is rejected,
            // with the error tied to the DeviceId member.
            if (obj != null && (uint)obj == 0)
            {
                return new ValidationResult(Properties.Resources._validation_OnDeviceIdError,
                    new System.Collections.Generic.List<string> { "DeviceId" });
            }
            return ValidationResult.Success;
        }

        /// <summary>
        /// Валидация IP адреса
        /// </summary>
        /// <param name="obj">Проверяемый объект</param>
        /// <param name="context">Контекст проверки</param>
        /// <returns>Если не ок, то ошибка</returns>
        public static ValidationResult IsIpAddressValidation(object obj, ValidationContext context)
        {
            const string ipAddressRegex = @"\b(?:\d{1,3}\.){3}\d{1,3}\b";

            // Null and empty input fail with the same message and member name as a malformed
            // address.
            if (obj == null)
            {
                return new ValidationResult(Properties.Resources._validation_OnIpAddrError,
                    new System.Collections.Generic.List<string> { "ServerIp" });
            }

            string ipAddressString = obj.ToString();

            if (String.IsNullOrEmpty(ipAddressString))
            {
                return new ValidationResult(Properties.Resources._validation_OnIpAddrError,
                    new System.Collections.Generic.List<string> { "ServerIp" });
            }

            if (false == System.Text.RegularExpressions.Regex.IsMatch(ipAddressString, ipAddressRegex))
            {
                return new ValidationResult(Properties.Resources._validation_OnIpAddrError,
                    new System.Collections.Generic.List<string> { "ServerIp" });
            }

            return ValidationResult.Success;
        }
        #endregion

        #region IConfigurationViewModel implementation
        /// <summary>
        /// Конфигурация настроек GPRS
        /// </summary>
        public ConfigurationModelBase Configuration
        {
            get
            {
                return _configuration;
            }
            set
            {
                // Values of any other type, and null, are ignored, so the current settings object
                // stays in place.
                if (value as GPRSSettings == null)
                {
                    return;
                }
                _configuration = value as GPRSSettings;
            }
        }

        /// <summary>
        /// Get configurations hash summ
        /// </summary>
        /// <returns>Hash</returns>
        public int GetConfigurationHash()
        {
            // Sum of the property hashes, with each null property counting 0; for example, if only
            // DeviceId is set, the result equals its hash.
            return 0
                + (DeviceId == null ? 0 : DeviceId.GetHashCode())
                + (APN == null ? 0 : APN.GetHashCode())
                + (Login == null ? 0 : Login.GetHashCode())
                + (Password == null ? 0 : Password.GetHashCode())
                + (ServerIp == null ? 0 : ServerIp.GetHashCode())
                + (ServerPort == null ? 0 : ServerPort.GetHashCode());
        }
        #endregion


        /// <summary>
        /// ID устройства
        /// </summary>
        [CustomValidation(typeof(GPRSSettingsViewModel), "DeviceIdValidation")]
        public uint? DeviceId
        {
            get
            {
                return _configuration.DeviceId;
            }
            set
            {
                // A null write returns before storing or notifying, so a bound field cannot clear
                // the stored value; the other settable properties here behave the same way, except
                // CurrentTip.
                if (value == null)
                {
                    return;
                }

                _configuration.DeviceId = value;
                OnPropertyChanged("DeviceId");
            }
        }
        /// <summary>
        /// APN
        /// </summary>
        public string APN
        {
            get
            {
                return _configuration.APN;
            }
            set
            {
                if (value == null)
                {
                    return;
                }

                _configuration.APN = value;
                OnPropertyChanged("APN");
            }
        }
        /// <summary>
        /// Имя пользователя
        /// </summary>
        public string Login
        {
            get
            {
                return _configuration.Login;
            }
            set
            {
                if (value == null)
                {
                    return;
                }

                _configuration.Login = value;
                OnPropertyChanged("Login");
            }
        }
        /// <summary>
        /// Пароль
        /// </summary>
        public string Password
        {
            get
            {
                return _configuration.Password;
            }
            set
            {
                if (value == null)
                {
                    return;
                }

                _configuration.Password = value;
                OnPropertyChanged("Password");
            }
        }

        /// <summary>
        /// IP адрес сервера
        /// </summary>
        [CustomValidation(typeof(GPRSSettingsViewModel), "IsIpAddressValidation")]
        public string ServerIp
        {
            get
            {
                return _configuration.ServerIp;
            }
            set
            {
                if (value == null)
                {
                    return;
                }

                _configuration.ServerIp = value;
                OnPropertyChanged("ServerIp");
            }
        }
        /// <summary>
        /// порт сервера
        /// </summary>
        public ushort? ServerPort
        {
            get
            {
                return _configuration.ServerPort;
            }
            set
            {
                if (value == null)
                {
                    return;
                }

                _configuration.ServerPort = value;
                OnPropertyChanged("ServerPort");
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
                // Stored and announced on every set, even when the text is unchanged or null.
                this._currentTip = value;
                this.OnPropertyChanged("CurrentTip");
            }
        }
    }
}
