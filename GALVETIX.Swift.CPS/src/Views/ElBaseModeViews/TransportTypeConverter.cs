/*
 * Turns a transport settings module into a display label for one-way bindings.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using GALVETIX.Swift.EL.Modules.Transport;

namespace GALVETIX.Swift.CPS.Views.ElBaseModeViews
{
	public class TransportTypeConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// The backup type is tested first. The backup dialog stores a backup module in a
			// radio-typed field, so if it derives from the radio type, the radio test would match
			// it too. Any unmatched value gets "?".
			if (value is SwiftElRadioBkpTransportSettingsModule)
			{
				return CPS.Properties.Resources.txtTransportRadioPlusBackupProfile;
			}
			if (value is SwiftElNetworkTransportSettingsModule)
			{
				return CPS.Properties.Resources.txtTransportNetworkProfile;
			}
			if (value is SwiftElRadioTransportSettingsModule)
			{
				return CPS.Properties.Resources.txtTransportRadioProfile;
			}
			return "?";
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotImplementedException(GetType() + " : The method 'ConvertBack' is not implemented.");
		}
	}
}
