/*
 * Chooses between single radio and radio group from a CAI byte using the MOTOtrbo checks, and on
 * the way back writes one of two fixed byte values for the chosen setting.
 */
using GALVETIX.Common.Helpers;
using GALVETIX.Swift.CPS;
using GALVETIX.Swift.EL.Objects.Validation;
using GALVETIX.Swift.WpfControls.Enums;
using System;
using System.Globalization;
using System.Windows.Data;

namespace GALVETIX.Swift.CPS.Converters
{
    public class CaiToRadioRadioGroupConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            EnumRadioRadioGroup ret = EnumRadioRadioGroup.Radio;
            if (ConvertHelper.IsNull(value))
                return ret;

            // The cast keeps only the low eight bits in the default unchecked context, so 300
            // becomes 44.
            byte val = (byte)ConvertHelper.ConvertToInt(value, 0);
            if (MOTOtrbo.IsRadioCai(val))
                ret = EnumRadioRadioGroup.Radio;
            // This check runs after the radio check, so a value both accept ends as RadioGroup; a
            // value neither accepts stays Radio.
            if (MOTOtrbo.IsGroupCai(val))
                ret = EnumRadioRadioGroup.RadioGroup;

            return ret;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            EnumRadioRadioGroup setting = EnumRadioRadioGroup.Radio;
            if (value is EnumRadioRadioGroup)
                setting = (EnumRadioRadioGroup)value;
            else
            {
                // Without an enum value, only an integer 2 selects RadioGroup; anything that does
                // not convert defaults to 1 and so to Radio.
                if (ConvertHelper.ConvertToInt(value, 1) == 2)
                    setting = EnumRadioRadioGroup.RadioGroup;
                else
                    setting = EnumRadioRadioGroup.Radio;
            }

            if (setting == EnumRadioRadioGroup.RadioGroup)
                return (byte)225;

            return (byte)12;
        }
    }
}
