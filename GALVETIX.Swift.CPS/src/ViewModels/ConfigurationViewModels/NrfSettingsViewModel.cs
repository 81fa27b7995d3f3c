/*
 * Presents an NrfSettingsBase object's radio settings to the view: channel list, data rate,
 * channel, transmit power, receiver sensitivity, address and address width. Each property reads
 * and writes that object directly and raises a change notification. GetConfigurationHash combines
 * the values into one number, including an order-sensitive hash of the channel list's contents.
 */
using System.Collections.Generic;
using GALVETIX.Swift.CPS.Helpers;
using GALVETIX.Swift.CPS.Properties;
using GALVETIX.Swift.Configurations.Models;
using GALVETIX.Swift.Configurations.Models.Nrf;

namespace GALVETIX.Swift.CPS.ViewModels.ConfigurationViewModels
{
    /// <summary>
    /// Модель представления настроек NRF
    /// </summary>
    public class NrfSettingsViewModel : NotifycationAndValidationObject, IConfigurationViewModel
    {
        /// <summary>
        /// Конфигурационный объект
        /// </summary>
        private NrfSettingsBase _configuration;

        /// <summary>
        /// Конфигурация
        /// </summary>
        public ConfigurationModelBase Configuration
        {
            // The parameterless constructor leaves the configuration unset, so one must be
            // assigned through this property before any other property is read.
            get { return _configuration; }
            set
            {
                // Other types and null are ignored, so the current object is kept.
                if (value as NrfSettingsBase == null)
                {
                    return;
                }
                _configuration = value as NrfSettingsBase;
            }
        }

        /// <summary>
        /// Хэш конфигурации
        /// </summary>
        /// <returns>Хэш</returns>
        public int GetConfigurationHash()
        {
            // Channels adds a hash of the list's contents, so editing its contents changes the
            // total.
            return unchecked(0
                   + GetChannelsHash(Channels)
                   + (DataTransferRate == null ? 0 : DataTransferRate.GetHashCode())
                   + (Channel == null ? 0 : Channel.GetHashCode())
                   + (PowerLevel == null ? 0 : PowerLevel.GetHashCode())
                   + (ReceiverSensitivity == null ? 0 : ReceiverSensitivity.GetHashCode())
                   + (AddressModel == null ? 0 : AddressModel.GetHashCode())
                   + (AddressFieldWidth == null ? 0 : AddressFieldWidth.GetHashCode()));
        }

        /// <summary>
        /// Folds the bytes in order, starting from 17; each step multiplies the hash by 31 and adds
        /// the byte. For [1, 2]: 17*31+1 = 528, then 528*31+2 = 16370. For [2, 1] the result is
        /// 16400, so order matters. A null list gives 0 and an empty list gives 17.
        /// </summary>
        private static int GetChannelsHash(List<byte> channels)
        {
            if (channels == null)
            {
                return 0;
            }
            // On long lists the multiplication overflows and wraps around instead of throwing.
            unchecked
            {
                var hash = 17;
                foreach (var channel in channels)
                {
                    hash = hash * 31 + channel;
                }
                return hash;
            }
        }
        /// <summary>
        /// Каналы
        /// </summary>
        public List<byte> Channels => _configuration.Channels;

        /// <summary>
        /// скорость передачи
        /// </summary>
        public NrfAirDataRate? DataTransferRate
        {
            get
            {
                return _configuration.DataTransferRate;
            }
            set
            {
                // Null is stored too, clearing the setting; the other nullable properties in this
                // class behave the same way.
                _configuration.DataTransferRate = value;
                OnPropertyChanged("DataTransferRate");
            }
        }

        /// <summary>
        /// Канал
        /// </summary>
        public byte? Channel
        {
            get
            {
                return _configuration.Channel;
            }
            set
            {
                _configuration.Channel = value;
                OnPropertyChanged("Channel");
            }
        }

        /// <summary>
        /// Мощность сигнала
        /// </summary>
        public NrfTxPower? PowerLevel
        {
            get
            {
                return _configuration.PowerLevel;
            }
            set
            {
                _configuration.PowerLevel = value;
                OnPropertyChanged("PowerLevel");
            }
        }
        /// <summary>
        /// Чувствительность канала
        /// </summary>
        public NrfALnaGain? ReceiverSensitivity
        {
            get
            {
                return _configuration.ReceiverSensitivity;
            }
            set

            {
                _configuration.ReceiverSensitivity = value;
                OnPropertyChanged("ReceiverSensitivity");
            }
        }

        /// <summary>Адрес
        /// </summary>
        public string AddressModel
        {
            get
            {
                return _configuration.Address;
            }
            set
            {
                // Text longer than 14 characters is not stored, but the notification still fires,
                // so the bound field reads back and shows the address that is still stored.
                if (value.Length <= 14)
                {
                    _configuration.Address = value;
                }

                OnPropertyChanged("AddressModel");
            }
        }
        /// <summary>
        /// Длина поля адреса
        /// </summary>
        public NrfAddressFieldWidth? AddressFieldWidth
        {
            get
            {
                return _configuration.AddressFieldWidth;
            }
            set
            {
                _configuration.AddressFieldWidth = value;
                OnPropertyChanged("AddressFieldWidth");
            }
        }

        #region Constructors
        /// <summary>
        /// Конструктор модели
        /// </summary>
        public NrfSettingsViewModel(NrfSettingsBase configuration)
        {
            // Goes through the Configuration setter, so a null argument leaves the configuration
            // unset.
            Configuration = configuration;
        }
        /// <summary>
        /// Конструктор по умолчанию
        /// </summary>
        public NrfSettingsViewModel()
        {

        }
        #endregion
    }
}
