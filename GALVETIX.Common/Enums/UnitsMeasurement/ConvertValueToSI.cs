using System;
using System.Collections.Generic;

namespace GALVETIX.Common.Enums.UnitsMeasurement
{
    /// <summary>
    /// Converts a value between two units of the same kind (EnumLength, EnumSpeed) through the SI
    /// unit. A missing unit, or units of different kinds, leave the value as it is.
    /// </summary>
    public static class ConvertValueToSI
    {
        private static readonly Dictionary<EnumLength, double> s_metres = new Dictionary<EnumLength, double>
        {
            { EnumLength.Metre, 1 },
            { EnumLength.Millimetre, 0.001 },
            { EnumLength.Centimetre, 0.01 },
            { EnumLength.Decimetre, 0.1 },
            { EnumLength.Kilometre, 1000 },
            { EnumLength.Inch, 0.0254 },
            { EnumLength.Foot, 0.3048 },
            { EnumLength.Yard, 0.9144 },
            { EnumLength.StatuteMile, 1609.344 },
            { EnumLength.NauticalMile, 1852 },
            { EnumLength.NauticalCable, 185.2 }
        };

        private static readonly Dictionary<EnumSpeed, double> s_metresPerSecond = new Dictionary<EnumSpeed, double>
        {
            { EnumSpeed.meter_sec, 1 },
            { EnumSpeed.km_hour, 1000.0 / 3600 },
            { EnumSpeed.MPH, 1609.344 / 3600 },
            { EnumSpeed.knot, 1852.0 / 3600 },
            { EnumSpeed.foot_sec, 0.3048 }
        };

        /// <summary>
        /// The value given in <paramref name="fromUnit"/>, expressed in <paramref name="toUnit"/>.
        /// </summary>
        public static double ConvertAnyToAny(Enum fromUnit, Enum toUnit, double value)
        {
            if (fromUnit is EnumLength && toUnit is EnumLength)
            {
                return value * s_metres[(EnumLength)fromUnit] / s_metres[(EnumLength)toUnit];
            }
            if (fromUnit is EnumSpeed && toUnit is EnumSpeed)
            {
                return value * s_metresPerSecond[(EnumSpeed)fromUnit] / s_metresPerSecond[(EnumSpeed)toUnit];
            }
            return value;
        }

        /// <summary>
        /// A whole value converted the same way and rounded to a whole number.
        /// </summary>
        public static long ConvertAnyToAny(Enum fromUnit, Enum toUnit, long value)
        {
            return (long)Math.Round(ConvertAnyToAny(fromUnit, toUnit, (double)value));
        }
    }
}
