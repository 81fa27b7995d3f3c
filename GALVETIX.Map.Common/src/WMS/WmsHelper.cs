using System;
using System.Globalization;

namespace GALVETIX.Map.Common.WMS
{
    public static class WmsHelper
    {
        /// <summary>
        /// Half the width of the Web Mercator (EPSG:3857) world in meters.
        /// </summary>
        private const double C_MercatorHalfWorld = 20037508.34;

        /// <summary>
        /// Fills the "{bbox}" placeholder of a WMS GetMap URL with the tile's bounds in Web
        /// Mercator meters, "minX,minY,maxX,maxY" with invariant decimals. Example: zoom 1, tile
        /// (0, 0) is the north-west quarter, "-20037508.34,0,0,20037508.34". A URL without the
        /// placeholder comes back unchanged.
        /// </summary>
        public static string ReplaceBbox(string url, int zoom, int tileX, int tileY)
        {
            string source = string.Empty + url;
            double tileSize = 2 * C_MercatorHalfWorld / Math.Pow(2, zoom);
            double minX = -C_MercatorHalfWorld + tileX * tileSize;
            double maxY = C_MercatorHalfWorld - tileY * tileSize;
            string bbox = string.Join(",",
                minX.ToString("R", CultureInfo.InvariantCulture),
                (maxY - tileSize).ToString("R", CultureInfo.InvariantCulture),
                (minX + tileSize).ToString("R", CultureInfo.InvariantCulture),
                maxY.ToString("R", CultureInfo.InvariantCulture));
            return source.Replace("{bbox}", bbox);
        }
    }
}
