using System;
using System.Collections.Generic;

namespace GALVETIX.Map.Common.Tiles.Loading
{
    /// <summary>
    /// A rectangular region of a map to be downloaded for offline use, with the map's own copy of
    /// the environment (so its options can differ from those of the map on screen).
    /// </summary>
    public class BulkDownloadsTask
    {
        /// <summary>
        /// A task for the map's current tile source and options.
        /// </summary>
        public BulkDownloadsTask(MapRenderBase map)
        {
            Environment = new MapEnvironment();
            Environment.UpdateMapOptions(map.Environment.CloneMapOptions());
        }

        /// <summary>
        /// A copy with its own environment.
        /// </summary>
        public BulkDownloadsTask(BulkDownloadsTask source)
        {
            Environment = new MapEnvironment();
            Environment.UpdateMapOptions(source.Environment.CloneMapOptions());
            SetRegion(source.Longitude1, source.Longitude2, source.Latitude1, source.Latitude2);
            Redownload = source.Redownload;
        }

        public MapEnvironment Environment { get; private set; }

        /// <summary>
        /// True to download every tile again, also those already in the cache.
        /// </summary>
        public bool Redownload { get; set; }

        public double Latitude1 { get; private set; }
        public double Longitude1 { get; private set; }
        public double Latitude2 { get; private set; }
        public double Longitude2 { get; private set; }

        /// <summary>
        /// Two opposite corners, in any order.
        /// </summary>
        public void SetRegion(double longitude1, double longitude2, double latitude1, double latitude2)
        {
            Longitude1 = longitude1;
            Longitude2 = longitude2;
            Latitude1 = latitude1;
            Latitude2 = latitude2;
        }

        /// <summary>
        /// Number of tiles of the region from <paramref name="startZoom"/> to
        /// <paramref name="endZoom"/>, both included.
        /// </summary>
        public long CalcTotalTilesCount(int startZoom, int endZoom)
        {
            long count = 0;
            for (int zoom = startZoom; zoom <= endZoom; zoom++)
            {
                int minX, maxX, minY, maxY;
                getTileRange(zoom, out minX, out maxX, out minY, out maxY);
                count += (long)(maxX - minX + 1) * (maxY - minY + 1);
            }
            return count;
        }

        /// <summary>
        /// The tiles of the region, level by level from <paramref name="startZoom"/>, row by row.
        /// </summary>
        public IEnumerable<TileParametersBase> GetTiles(int startZoom, int endZoom)
        {
            for (int zoom = startZoom; zoom <= endZoom; zoom++)
            {
                int minX, maxX, minY, maxY;
                getTileRange(zoom, out minX, out maxX, out minY, out maxY);
                for (int tileY = minY; tileY <= maxY; tileY++)
                {
                    for (int tileX = minX; tileX <= maxX; tileX++)
                    {
                        yield return new TileParametersBase(Environment, zoom, tileX, tileY);
                    }
                }
            }
        }

        private void getTileRange(int zoom, out int minX, out int maxX, out int minY, out int maxY)
        {
            int last = TilesCalculator.GetMaxTileNum(zoom) - 1;
            minX = clamp((int)Math.Floor(TilesCalculator.GetTilePosX(Math.Min(Longitude1, Longitude2), zoom)), last);
            maxX = clamp((int)Math.Floor(TilesCalculator.GetTilePosX(Math.Max(Longitude1, Longitude2), zoom)), last);
            // Rows grow southwards, so the northern edge gives the first row.
            minY = clamp((int)Math.Floor(TilesCalculator.GetTilePosY(Math.Max(Latitude1, Latitude2), zoom)), last);
            maxY = clamp((int)Math.Floor(TilesCalculator.GetTilePosY(Math.Min(Latitude1, Latitude2), zoom)), last);
        }

        private static int clamp(int value, int last)
        {
            return Math.Max(0, Math.Min(last, value));
        }
    }
}
