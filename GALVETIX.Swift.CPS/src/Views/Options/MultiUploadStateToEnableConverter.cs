/*
 * Enables a control only while the multi-upload mode is Dsplit.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using GALVETIX.Swift.CPS.Helpers;
using GALVETIX.Swift.CPS.UIModels.MultiUploader;
using ConvertHelper = GALVETIX.Common.Helpers.ConvertHelper;

namespace GALVETIX.Swift.CPS.Views.Options
{
    public class MultiUploadStateToEnableConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Any UploadingModeEnum other than Dsplit gives false. A value that is not an
            // UploadingModeEnum, including null, gives true.
            if (value is UploadingModeEnum)
            {
                return (UploadingModeEnum)value != UploadingModeEnum.Dsplit ? false : true;
            }
            else
            {
                return true;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException(GetType().ToString() + " : The method 'ConvertBack' is not implemented.");
        }
    }
}
