/*
 * Gives a size for a port row from several bound values. It returns the actual height of a
 * supplied FrameworkElement when the connection type is OTAP and the remote gateway type is
 * NotDefined, and zero otherwise.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using GALVETIX.Common;
using GALVETIX.Swift.CPS.Helpers;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.DeviceConnectors;


namespace GALVETIX.Swift.CPS.Views.Options
{
    public class PortRowVisibilityConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // A null array and design mode both return positive infinity instead of a measured
            // size.
            if (values == null || Base.IsInDesignMode)
            {
                return Double.PositiveInfinity;
            }

            FrameworkElement widthElement = null;
            ConnectionEnum connectionType = ConnectionEnum.LAN;
            // Values are matched by type. A missing gateway type stays NotDefined and a missing
            // connection type stays LAN, so binding no gateway type still lets the OTAP case
            // return the height.
            var remoteInterfaceType = RemoteIpGateTypes.NotDefined;
            foreach (object val in values)
            {
                if (val is FrameworkElement)
                {
                    widthElement = (FrameworkElement)val;
                }
                if (val is ConnectionEnum)
                {
                    connectionType = (ConnectionEnum)val;
                }
                if (val is RemoteIpGateTypes)
                {
                    remoteInterfaceType = (RemoteIpGateTypes)val;
                }
            }

            if (widthElement != null && connectionType == ConnectionEnum.OTAP && remoteInterfaceType == RemoteIpGateTypes.NotDefined)
            {
                return widthElement.ActualHeight;
            }
            return 0.0d;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new Exception("PortRowVisibilityConverter: ConvertBack is not implemented");
        }
    }
}
