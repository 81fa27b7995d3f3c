using System;
using System.Collections;
using System.Windows.Data;
using GALVETIX.Common;

namespace GALVETIX.Swift.CPS.Views.ElBaseModeViews
{
    /// <summary>
    /// Its for changing opacity of button.
    /// If slave device collection is not empty then button is opaque (1)
    /// if slave device collection is empty then not opaque (0.5 or other default value)
    /// </summary>
    public class ModbusDataSlaveOpacityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Default unopaque
            double opacityValue = 0.5;

            // A converter parameter replaces the default dimmed opacity of 0.5.
            if ( parameter != null )
            {
                opacityValue = GALVETIX.Common.Helpers.ConvertHelper.ConvertToDouble(parameter.ToString(), 0.5);
            }

            // opacity is 1 - opaque
            double selectedSlaveOpaqueValue = 1.0;

            IEnumerable slaveCollection = value as IEnumerable;

            // Null values and values that are not collections get the dimmed opacity.
            if (slaveCollection == null)
            {
                return opacityValue;
            }

            int count = 0;

            // Stops after the first element, because only emptiness matters and the rest of the
            // collection is never enumerated.
            foreach( var slaveItem in slaveCollection)
            {
                count++;
                break;
            }

            return count > 0 ? selectedSlaveOpaqueValue : opacityValue;
        }

        public object ConvertBack(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException(GetType().ToString() + " : The method 'ConvertBack' is not implemented.");
        }
    }
}
