/*
 * Wraps a WisenetNetworkSettings object as bindable Ethernet properties: gateway IP, local IP, MAC
 * address and network mask. Each property passes straight through to that object and raises a
 * change notification. A static validator, attached to MacAddress by an attribute, checks the
 * address format. GetConfigurationHash folds the four values into one number for the
 * IConfigurationViewModel contract.
 */
using GALVETIX.Swift.CPS.Helpers;
using GALVETIX.Swift.Configurations.Models;
using GALVETIX.Swift.Configurations.Models.Network;
using System.ComponentModel.DataAnnotations;

namespace GALVETIX.Swift.CPS.ViewModels.ConfigurationViewModels
{
    /// <summary>
    /// View model for Ethernet Settings
    /// </summary>
    public class NetworkSettingsModel : NotifycationAndValidationObject, IConfigurationViewModel
    {
        /// <summary>
        /// The default instance used when the parameterless constructor runs, so the properties can
        /// still be read.
        /// </summary>
        private WisenetNetworkSettings m_configuration = new WisenetNetworkSettings();

        private string m_tipShownParameter = string.Empty;

        private string m_currentTip;

        /// <summary>
        /// Конструктор модели для использованя в браузере
        /// </summary>
        /// <param name="configuration"></param>
        public NetworkSettingsModel(WisenetNetworkSettings configuration)
        {
            // Assigned directly rather than through Configuration, so a null argument is stored as
            // given.
            m_configuration = configuration;
        }

        /// <summary>
        /// Конструктор по умолчанию
        /// </summary>
        public NetworkSettingsModel()
        {
        }

        #region IConfigurationViewModel implementation
        /// <summary>
        /// Конфигурация настроек Ethernet
        /// </summary>
        public ConfigurationModelBase Configuration
        {
            get
            {
                return m_configuration;
            }
            set
            {
                // Only a WisenetNetworkSettings replaces the current object; other types and null
                // leave it in place.
                var gprs = value as WisenetNetworkSettings;

                if (gprs != null)
                {
                    m_configuration = gprs;
                }
            }
        }

        /// <summary>
        /// Get configurations hash summ
        /// </summary>
        /// <returns>Hash</returns>
        public int GetConfigurationHash()
        {
            // Adds the hashes of the four string properties, with each null value counting 0.
            return 0
                + (GateIp == null ? 0 : GateIp.GetHashCode())
                + (LocalIp == null ? 0 : LocalIp.GetHashCode())
                + (MacAddress == null ? 0 : MacAddress.GetHashCode())
                + (NetworkMask == null ? 0 : NetworkMask.GetHashCode());
        }
        #endregion

        /// <summary>
        /// Валидация MAC адреса
        /// </summary>
        /// <param name="obj">Проверяемый объект</param>
        /// <param name="context">Контекст проверки</param>
        /// <returns>Если не ок, то ошибка</returns>
        public static ValidationResult IsMacAddressValidation(object obj, ValidationContext context)
        {
            // Six hex octets split by colons, the form the settings read and show.
            const string macAddressRegex = @"^(?:[0-9A-Fa-f]{1,2}:){5}[0-9A-Fa-f]{1,2}$";

            // Null fails, and so does any text not in the colon form. For example,
            // 00:1A:2B:3C:4D:5E passes, while 00-1A-2B-3C-4D-5E or a seventh group fails.
            // One-digit octets such as 0:1A:2B:3C:4D:5E are accepted.
            if (obj == null || false == System.Text.RegularExpressions.Regex.IsMatch(obj.ToString(), macAddressRegex))
            {
                return new ValidationResult(Properties.Resources.txtInvalidMACaddress,
                    new System.Collections.Generic.List<string> { "MacAddress" });
            }

            return ValidationResult.Success;
        }

        /// <summary>
        /// IP адрес IGW
        /// </summary>
        public string GateIp
        {
            get
            {
                return m_configuration.GateIp;
            }
            set
            {
                // A null write is dropped without notification; LocalIp and NetworkMask do the
                // same.
                if (value == null)
                {
                    return;
                }

                m_configuration.GateIp = value;
                OnPropertyChanged("GateIp");
            }
        }
        /// <summary>
        /// Текущий IP адрес
        /// </summary>
        public string LocalIp
        {
            get
            {
                return m_configuration.LocalIp;
            }
            set
            {
                if (value == null)
                {
                    return;
                }

                m_configuration.LocalIp = value;
                OnPropertyChanged("LocalIp");
            }
        }
        /// <summary>
        /// Mac адрес
        /// </summary>
        [CustomValidation(typeof(NetworkSettingsModel), "IsMacAddressValidation")]
        public string MacAddress
        {
            get
            {
                return m_configuration.MacAddress;
            }
            set
            {
                
                    // Unlike the other setters, this one stores null too and always announces the
                    // change; the attached validator then reports a null address as invalid.
                    m_configuration.MacAddress = value;
                
                OnPropertyChanged("MacAddress");
            }
        }
        /// <summary>
        /// Маска подсети
        /// </summary>
        public string NetworkMask
        {
            get
            {
                return m_configuration.NetworkMask;
            }
            set
            {
                if (value == null)
                {
                    return;
                }

                m_configuration.NetworkMask = value;
                OnPropertyChanged("NetworkMask");
            }
        }
        /// <summary>
        /// Текущая подсказка
        /// </summary>
        public string CurrentTip
        {
            get
            {
                return this.m_currentTip;
            }

            set
            {
                // Stored and announced on every set, even when the value is unchanged.
                this.m_currentTip = value;
                this.OnPropertyChanged("CurrentTip");
            }
        }
    }
}
