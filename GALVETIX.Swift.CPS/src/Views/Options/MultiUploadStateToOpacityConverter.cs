/*
 * Maps the multi-upload mode to an opacity. Dsplit, or a value that is not an UploadingModeEnum,
 * gets full opacity, and any other mode gets a dimmed value.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using GALVETIX.Swift.CPS.UIModels.MultiUploader;
using ConvertHelper = GALVETIX.Common.Helpers.ConvertHelper;

namespace GALVETIX.Swift.CPS.Views.Options
{
    public class MultiUploadStateToOpacityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is UploadingModeEnum)
            {
                double opacity = 0.5;

                // The converter parameter can set the dimmed value. Its text goes to
                // ConvertHelper.ConvertToDouble with 0.5 as the second argument, and a result
                // outside 0 to 1 falls back to 0.5. So "0.3" gives 0.3 and "2" gives 0.5.
                if (parameter != null)
                {
                    opacity = ConvertHelper.ConvertToDouble(parameter.ToString(), 0.5);
                }

                if (opacity < 0 || (opacity > 1))
                {
                    opacity = 0.5;
                }

                return (UploadingModeEnum)value == UploadingModeEnum.Dsplit ? 1.0 : opacity;
            }
            return 1.0;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException(GetType().ToString() + " : The method 'ConvertBack' is not implemented.");
        }
    }

}
