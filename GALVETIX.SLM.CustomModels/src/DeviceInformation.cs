/*
 * Holds the descriptive data for one device: its id, name, code, status, description, connection
 * types and firmwares. Every reference-typed property replaces null with a default: an empty
 * string for text, and a new empty object for the connection types and the firmware collection.
 * Readers therefore never need null checks. The fields start with these same defaults, so a newly
 * constructed instance has no null members.
 */
using System.Collections.ObjectModel;
using GALVETIX.SLM.CustomModels.AdditionalModels;
using GALVETIX.SLM.CustomModels.Entities;

namespace GALVETIX.SLM.CustomModels
{
    /// <summary>
    /// Информация о устройстве
    /// </summary>
    public class DeviceInformation
    {
        /// <summary>
        /// Инициализация новой информации о устройстве
        /// </summary>
        public DeviceInformation()
        { }

        #region Свойства
        
        /// <summary>
        /// Уникальный идентификатор устройства
        /// </summary>
        public int DeviceUniqueId { set; get; }

        /// <summary>
        /// Имя устройства
        /// </summary>
        public string DeviceName
        {
            set
            {
                // Null and empty input are both stored as an empty string; DeviceCode and
                // Description follow the same rule.
                _deviceName = value ?? string.Empty;
            }

            get
            {
                return _deviceName;
            }
        }

        /// <summary>
        /// Код устройства
        /// </summary>
        public string DeviceCode
        {
            set
            {
                _deviceCode = value ?? string.Empty;
            }

            get
            {
                return _deviceCode;
            }
        }

        /// <summary>
        /// Статус устройства
        /// </summary>
        public bool Status { set; get; }
        
        /// <summary>
        /// Описание устройства
        /// </summary>
        public string Description
        {
            get
            {
                return _description;
            }

            set
            {
                _description = value ?? string.Empty;
            }
        }

        /// <summary>
        /// Перечень подключаемых устройств
        /// </summary>
        public DeviceConnectionTypes DeviceConnectionTypes
        {
            get
            {
                return _deviceConnectionTypes;
            }

            set
            {
                // Null yields a new, separate DeviceConnectionTypes instance; any other value is
                // stored as given.
                _deviceConnectionTypes = value ?? new DeviceConnectionTypes();
            }
        }

        /// <summary>
        /// Прошивки устройства
        /// </summary>
        public ObservableCollection<Firmware> DeviceFirmwares
        {
            get
            {
                return _deviceFirmwares;
            }

            set
            {
                // A non-null collection is kept by reference, so later changes the caller makes to
                // it show up here; null yields a new empty collection.
                _deviceFirmwares = value ?? new ObservableCollection<Firmware>();
            }

        }

        #endregion
       
        #region Внутренние поля
        private string _deviceName = string.Empty;
        private string _description = string.Empty;
        private string _deviceCode = string.Empty;
        /// <summary>
        /// These initial values keep the getters non-null even before any setter has run.
        /// </summary>
        private DeviceConnectionTypes _deviceConnectionTypes = new DeviceConnectionTypes();
        private ObservableCollection<Firmware> _deviceFirmwares = new ObservableCollection<Firmware>();
        #endregion
    }
}
