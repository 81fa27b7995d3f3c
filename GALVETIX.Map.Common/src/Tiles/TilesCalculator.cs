using System;

namespace GALVETIX.Map.Common.Tiles
{
    /// <summary>
    /// Web Mercator tile arithmetic (256 px tiles, 2^zoom tiles a side, tile (0, 0) at the
    /// north-west corner) and distances on a sphere of the WGS-84 equatorial radius.
    /// </summary>
    public static class TilesCalculator
    {
        /// <summary>
        /// The latitude where the square Mercator world ends, about ±85.0511°.
        /// </summary>
        private const double MaxLatitude = 85.05112878;

        private const double EarthRadiusMeters = 6378137.0;

        /// <summary>
        /// Tiles along one side of the world at this zoom: 1 at zoom 0, 4 at zoom 2.
        /// </summary>
        public static int GetMaxTileNum(int zoom)
        {
            return 1 << zoom;
        }

        /// <summary>
        /// Horizontal position in tiles: the integer part is the tile column, the fraction the
        /// place inside it. Longitude 0 at zoom 1 gives 1.0.
        /// </summary>
        public static double GetTilePosX(double longitude, int zoom)
        {
            return (longitude + 180.0) / 360.0 * GetMaxTileNum(zoom);
        }

        /// <summary>
        /// Vertical position in tiles, growing southwards. Latitude 0 at zoom 1 gives 1.0.
        /// </summary>
        public static double GetTilePosY(double latitude, int zoom)
        {
            double sinLatitude = Math.Sin(NormalizeLatitude(latitude) * Math.PI / 180.0);
            double y = 0.5 - Math.Log((1 + sinLatitude) / (1 - sinLatitude)) / (4 * Math.PI);
            return y * GetMaxTileNum(zoom);
        }

        /// <summary>
        /// Inverse of <see cref="GetTilePosX"/>.
        /// </summary>
        public static double GetLongitudeFromX(double tilePosX, int zoom)
        {
            return tilePosX / GetMaxTileNum(zoom) * 360.0 - 180.0;
        }

        /// <summary>
        /// Inverse of <see cref="GetTilePosY"/>.
        /// </summary>
        public static double GetLatitudeFromY(double tilePosY, int zoom)
        {
            double n = Math.PI * (1 - 2 * tilePosY / GetMaxTileNum(zoom));
            return Math.Atan(Math.Sinh(n)) * 180.0 / Math.PI;
        }

        /// <summary>
        /// Clamps to the Mercator world, ±<see cref="MaxLatitude"/>.
        /// </summary>
        public static double NormalizeLatitude(double latitude)
        {
            return Math.Max(-MaxLatitude, Math.Min(MaxLatitude, latitude));
        }

        /// <summary>
        /// Brings a longitude into -180..180 by whole turns: 190 gives -170.
        /// </summary>
        public static double NormalizeLongitude(double longitude)
        {
            while (longitude > 180)
            {
                longitude -= 360;
            }
            while (longitude < -180)
            {
                longitude += 360;
            }
            return longitude;
        }

        /// <summary>
        /// True when the short way from the west to the east longitude crosses the 180th
        /// meridian, i.e. they are more than half a world apart.
        /// </summary>
        public static bool IsCrossWorld(double minLongitude, double maxLongitude)
        {
            return maxLongitude - minLongitude > 180;
        }

        /// <summary>
        /// Wraps a tile column into 0..2^zoom-1, since the world repeats sideways: at zoom 2,
        /// column 5 is column 1 and -1 is 3.
        /// </summary>
        public static int GetTileRealNumber(int zoom, int tileX)
        {
            int count = GetMaxTileNum(zoom);
            return ((tileX % count) + count) % count;
        }

        /// <summary>
        /// Great-circle distance in meters (haversine).
        /// </summary>
        public static double CalculateDistance(double latitude1, double longitude1, double latitude2, double longitude2)
        {
            double lat1 = toRadians(latitude1);
            double lat2 = toRadians(latitude2);
            double dLat = lat2 - lat1;
            double dLon = toRadians(longitude2 - longitude1);
            double h = Math.Pow(Math.Sin(dLat / 2), 2) + Math.Cos(lat1) * Math.Cos(lat2) * Math.Pow(Math.Sin(dLon / 2), 2);
            return 2 * EarthRadiusMeters * Math.Asin(Math.Min(1, Math.Sqrt(h)));
        }

        /// <summary>
        /// The longitude east of the given point whose great-circle distance from it, at the same
        /// latitude, is <paramref name="distanceMeters"/>: the inverse of
        /// <see cref="CalculateDistance"/> along a parallel.
        /// </summary>
        public static double GetNextLongitude(double latitude, double longitude, double distanceMeters)
        {
            double s = Math.Sin(distanceMeters / (2 * EarthRadiusMeters)) / Math.Cos(toRadians(latitude));
            double dLon = 2 * Math.Asin(Math.Min(1, s));
            return longitude + dLon * 180.0 / Math.PI;
        }

        private static double toRadians(double degrees)
        {
            return degrees * Math.PI / 180.0;
        }
    }
}
