/*
 * Markup-extension value converter whose Convert returns the incoming value unchanged rather than
 * building a string.
 */
using System;
using System.Globalization;

namespace GALVETIX.Swift.CPS.Converters
{

    public class FirmwareVersionToStringConverter : ConvertersMarkupExtension<FirmwareVersionToStringConverter>
    {

        public FirmwareVersionToStringConverter()
        {
        }
        
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Returns value as passed, null included; targetType, parameter and culture are
            // ignored.
            return value;
        }
    }
}
