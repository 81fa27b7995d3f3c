/*
 * Looks up a SwiftDeviceID in SwiftDevice.DeviceAttributes and returns that entry's BelongGroup,
 * or null when the value is not an ID or has no entry.
 */
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.DeviceConnectors;
using System;
using System.Globalization;
using System.Resources;
using System.Windows;

namespace GALVETIX.Swift.CPS.Converters
{
    public class DeviceIDUpdateConverter : ConvertersMarkupExtension<DeviceIDUpdateConverter>
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return null;
            }

            // The nullable cast unboxes a boxed SwiftDeviceID and gives no value for any other
            // type, so it doubles as the type check.
            SwiftDeviceID? convertedValue = value as SwiftDeviceID?;
            if (!convertedValue.HasValue)
            {
                return null;
            }

            if (SwiftDevice.DeviceAttributes.ContainsKey(convertedValue.Value))
            {
                return SwiftDevice.DeviceAttributes[convertedValue.Value].BelongGroup;
            }

            return null;
        }
    }
}
