/*
 * Holds bindable device and licence details for display: four licence status texts, a licence
 * string, an owner, a licence type and the visibility of extra information. UpdateLicensesStatus
 * first sets all four statuses back to the inactive text. It then passes the device info and this
 * model to DictionaryLicenceDevice.GetDeviceInfo. The status setters notify only on change, while
 * License, Owner, AdditionInfo and TypeLicense notify on every set.
 */
using GALVETIX.Swift.CPS.Helpers;
using GALVETIX.Swift.CPS.Rules;
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.CPS.UIModels;


namespace GALVETIX.Swift.CPS.Models
{
    public class DeviceInformationModel : BusinessEntityBase
    {
        /// <summary>
        /// The four status fields start with the same text as c_licenseIncative, so a new model
        /// shows every licence as inactive.
        /// </summary>
        private string _tracker = "Available for activation";
        private string _geoZones = "Available for activation";
        private string _safety = "Available for activation";
        private string _dataPort = "Available for activation";

        /// <summary>
        /// The single inactive text, used by UpdateLicensesStatus for its reset.
        /// </summary>
        private const string c_licenseIncative = "Available for activation";

        public string TrackerStatus
        {
            get
            {
                return _tracker;
            }
            set
            {
                if (_tracker != value)
                {
                    _tracker = value;
                    RaisePropertyChanged("TrackerStatus");
                }
            }
        }

        public string GeoZonesStatus
        {
            get
            {
                return _geoZones;
            }
            set
            {
                if (_geoZones != value)
                {
                    _geoZones = value;
                    RaisePropertyChanged("GeoZonesStatus");
                }
            }
        }

        public string SafetyStatus
        {
            get
            {
                return _safety;
            }
            set
            {
                if (_safety != value)
                {
                    _safety = value;
                    RaisePropertyChanged("SafetyStatus");
                }
            }
        }

        public string DataPortStatus
        {
            get
            {
                return _dataPort;
            }
            set
            {
                if (_dataPort != value)
                {
                    _dataPort = value;
                    RaisePropertyChanged("DataPortStatus");
                }
            }
        }

        /// <summary>
        /// The reset comes before the lookup, so a status the lookup does not set keeps the
        /// inactive text rather than a value from an earlier update. A status that already holds
        /// the inactive text raises no change notification during the reset.
        /// </summary>
        public void UpdateLicensesStatus(SwiftDeviceInfo deviceInfo)
        {
            TrackerStatus = c_licenseIncative;
            GeoZonesStatus = c_licenseIncative;
            SafetyStatus = c_licenseIncative;
            DataPortStatus = c_licenseIncative;

            // Receives this model as its second argument.
            DictionaryLicenceDevice.GetDeviceInfo(deviceInfo, this);
        }

        GALVETIX.Swift.CPS.ViewModels.ConfigurationViewModels.TypeDemoLicense _typeD;

        /// <summary>
        /// Extra information is hidden until AdditionInfo is set to another Visibility.
        /// </summary>
        private System.Windows.Visibility _additionInfo = System.Windows.Visibility.Hidden;

        public System.Windows.Visibility AdditionInfo
        {
            get { return _additionInfo; }
            set
            {
                _additionInfo = value;
                RaisePropertyChanged("AdditionInfo");
            }
        }

        /// <summary>
        /// Starts empty; the setter raises License on every assignment.
        /// </summary>
        private string _license = string.Empty;
        public string License
        {
            get
            {
                return _license;
            }
            set
            {
                _license = value;
                RaisePropertyChanged("License");
            }
        }

        private string _owner = string.Empty;
        public string Owner
        {
            get
            {
                return _owner;
            }
            set
            {
                _owner = value;
                RaisePropertyChanged("Owner");
            }
        }

        /// <summary>
        /// Stores whatever TypeDemoLicense value is assigned and raises TypeLicense each time, with
        /// no change check.
        /// </summary>
        public GALVETIX.Swift.CPS.ViewModels.ConfigurationViewModels.TypeDemoLicense TypeLicense
        {
            get
            {
                return _typeD;
            }
            set
            {
                _typeD = value;
                RaisePropertyChanged("TypeLicense");
            }
        }
    }
}
