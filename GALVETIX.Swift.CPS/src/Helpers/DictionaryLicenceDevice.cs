using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.CPS.Models;
using GALVETIX.Swift.CPS.Properties;

namespace GALVETIX.Swift.CPS.Helpers
{
    /// <summary>
    /// Which of the licensed features a device holds: the products activated on it
    /// (SwiftDeviceInfo.Products) mark the tracker, geo zones, safety and data port features as
    /// activated. No file gives the product numbers, so they follow the order the licence page
    /// lists the features in, from 1.
    /// </summary>
    public static class DictionaryLicenceDevice
    {
        public const int TrackerProduct = 1;
        public const int GeoZonesProduct = 2;
        public const int SafetyProduct = 3;
        public const int DataPortProduct = 4;

        /// <summary>
        /// Marks in the model the features whose products the device holds, and returns it; the
        /// other features keep their status.
        /// </summary>
        public static DeviceInformationModel GetDeviceInfo(SwiftDeviceInfo deviceInfo, DeviceInformationModel model)
        {
            if (deviceInfo == null || model == null)
            {
                return model;
            }
            foreach (int product in deviceInfo.Products)
            {
                switch (product)
                {
                    case TrackerProduct:
                        model.TrackerStatus = Resources.LicenseProductActivate;
                        break;
                    case GeoZonesProduct:
                        model.GeoZonesStatus = Resources.LicenseProductActivate;
                        break;
                    case SafetyProduct:
                        model.SafetyStatus = Resources.LicenseProductActivate;
                        break;
                    case DataPortProduct:
                        model.DataPortStatus = Resources.LicenseProductActivate;
                        break;
                }
            }
            return model;
        }
    }
}
