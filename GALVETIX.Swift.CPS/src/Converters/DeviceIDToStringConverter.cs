/*
 * Shows a SwiftDeviceID as its device name from SwiftDevice.GetDeviceName; only Convert is
 * overridden here, the rest comes from the generic ConvertersMarkupExtension base.
 */
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.DeviceConnectors;
using System;
using System.Globalization;
using System.Resources;
using System.Windows;

namespace GALVETIX.Swift.CPS.Converters
{
    public class DeviceIDToStringConverter : ConvertersMarkupExtension<DeviceIDToStringConverter>
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is SwiftDeviceID)
            {
                return SwiftDevice.GetDeviceName((SwiftDeviceID)value);
            }

            // Any other value type gives null.
            return null;
        }
    }
}
