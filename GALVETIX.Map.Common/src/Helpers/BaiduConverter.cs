using System;

namespace GALVETIX.Map.Common.Helpers
{
    /// <summary>
    /// Converts GPS (WGS-84) coordinates to the BD-09 system of Baidu maps, through the GCJ-02
    /// system used in mainland China, with the published approximation formulas.
    /// </summary>
    public static class BaiduConverter
    {
        private const double C_Pi = Math.PI;
        private const double C_BaiduPi = Math.PI * 3000.0 / 180.0;
        // Krasovsky 1940 ellipsoid: semi-major axis and eccentricity squared.
        private const double C_A = 6378245.0;
        private const double C_Ee = 0.00669342162296594323;

        /// <summary>
        /// Outside mainland China GCJ-02 equals WGS-84, so only the BD-09 offset applies there.
        /// </summary>
        public static void Gps84_To_Bd09(double longitude, double latitude, out double bdLatitude, out double bdLongitude)
        {
            double gcjLatitude = latitude;
            double gcjLongitude = longitude;
            if (!isOutOfChina(latitude, longitude))
            {
                double dLat = transformLat(longitude - 105.0, latitude - 35.0);
                double dLon = transformLon(longitude - 105.0, latitude - 35.0);
                double radLat = latitude / 180.0 * C_Pi;
                double magic = Math.Sin(radLat);
                magic = 1 - C_Ee * magic * magic;
                double sqrtMagic = Math.Sqrt(magic);
                dLat = (dLat * 180.0) / ((C_A * (1 - C_Ee)) / (magic * sqrtMagic) * C_Pi);
                dLon = (dLon * 180.0) / (C_A / sqrtMagic * Math.Cos(radLat) * C_Pi);
                gcjLatitude = latitude + dLat;
                gcjLongitude = longitude + dLon;
            }

            double z = Math.Sqrt(gcjLongitude * gcjLongitude + gcjLatitude * gcjLatitude) + 0.00002 * Math.Sin(gcjLatitude * C_BaiduPi);
            double theta = Math.Atan2(gcjLatitude, gcjLongitude) + 0.000003 * Math.Cos(gcjLongitude * C_BaiduPi);
            bdLongitude = z * Math.Cos(theta) + 0.0065;
            bdLatitude = z * Math.Sin(theta) + 0.006;
        }

        private static bool isOutOfChina(double latitude, double longitude)
        {
            return longitude < 72.004 || longitude > 137.8347 || latitude < 0.8293 || latitude > 55.8271;
        }

        private static double transformLat(double x, double y)
        {
            double ret = -100.0 + 2.0 * x + 3.0 * y + 0.2 * y * y + 0.1 * x * y + 0.2 * Math.Sqrt(Math.Abs(x));
            ret += (20.0 * Math.Sin(6.0 * x * C_Pi) + 20.0 * Math.Sin(2.0 * x * C_Pi)) * 2.0 / 3.0;
            ret += (20.0 * Math.Sin(y * C_Pi) + 40.0 * Math.Sin(y / 3.0 * C_Pi)) * 2.0 / 3.0;
            ret += (160.0 * Math.Sin(y / 12.0 * C_Pi) + 320 * Math.Sin(y * C_Pi / 30.0)) * 2.0 / 3.0;
            return ret;
        }

        private static double transformLon(double x, double y)
        {
            double ret = 300.0 + x + 2.0 * y + 0.1 * x * x + 0.1 * x * y + 0.1 * Math.Sqrt(Math.Abs(x));
            ret += (20.0 * Math.Sin(6.0 * x * C_Pi) + 20.0 * Math.Sin(2.0 * x * C_Pi)) * 2.0 / 3.0;
            ret += (20.0 * Math.Sin(x * C_Pi) + 40.0 * Math.Sin(x / 3.0 * C_Pi)) * 2.0 / 3.0;
            ret += (150.0 * Math.Sin(x / 12.0 * C_Pi) + 300.0 * Math.Sin(x / 30.0 * C_Pi)) * 2.0 / 3.0;
            return ret;
        }
    }
}
