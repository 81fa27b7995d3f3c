/*
 * Returns a tile's image bytes synchronously for one MapOptions set. The tile column is normalised
 * and checked against the tile matrix limits. The cached file is reused unless the expiry policy,
 * or its absence, calls for a download through TilesEngine.GetTile. The file is then polled until
 * it can be read or a timeout passes, and the timeout depends on a connectivity check cached for
 * five seconds.
 */
using System;
using System.Threading;
using System.IO;

using Microsoft.Win32;
using GALVETIX.Common.Helpers;
using GALVETIX.Map.Common.Geometric;
using GALVETIX.Map.Common.Components;
using GALVETIX.Map.Common.Helpers;
using GALVETIX.Map.Common.Options;
using GALVETIX.Map.Common.Tiles.Loading;

namespace GALVETIX.Map.Common.Tiles
{
    public class TileAccessor
    {
        private MapEnvironment m_mapEnvironment;

        private MapOptions m_mapOptions;

        private bool m_redownloadTile = false;

        private bool m_connectToInternet = false;

        private bool m_readFileAsynch = true;
        private DateTime m_lastCheckInternet = DateTime.MinValue;
        
        public TileAccessor(MapOptions mapOptions)
        {
            m_mapOptions = mapOptions;
            // With null options no environment is created, and GetTileImage always returns null.
            if (m_mapOptions != null)
            {
                m_mapEnvironment = new MapEnvironment();
                m_mapEnvironment.UpdateMapOptions(m_mapOptions);
            }
        }

        public byte[] GetTileImage(int zoom, int tileX, int tileY)
        {
            if (m_mapOptions != null)
            {
                byte[] resultImageData = null;

                // X is normalised before the limits check and the name lookup, so both use the
                // same column.
                tileX = TilesCalculator.GetTileRealNumber(zoom, tileX);

                if (!m_mapEnvironment.ValidateTileLimits(zoom, tileX, tileY))
                {
                    return null;
                }

                // Read tile from local cache
                TileParametersBase par = new TileParametersBase(m_mapEnvironment, zoom, tileX, tileY);
                string tileImageFileName = par.Names.FullFileName;

                bool needDownload = false;
                // A cached file is kept only under the Forever or Period policy. The environment's
                // Forever keeps it unconditionally; otherwise it is refreshed when its last write
                // time is before ExpireTilesTime. Any other policy, or a missing file, downloads.
                if (File.Exists(par.Names.FullFileName))
                {
                    if (m_mapOptions.TileOperability == TileOperabilityEnum.Forever ||
                        m_mapOptions.TileOperability == TileOperabilityEnum.Period)
                    {
                        if (m_mapEnvironment.TileOperability == TileOperabilityEnum.Forever)
                        {
                            needDownload = false;
                        }
                        else if (File.GetLastWriteTime(par.Names.FullFileName) < m_mapOptions.ExpireTilesTime)
                        {
                            needDownload = true;
                        }
                    }
                    else
                    {
                        needDownload = true;
                    }
                }
                else
                {
                    needDownload = true;
                }

                if (needDownload)
                {
                    TileImageBase ti = TilesEngine.GetTile(par, m_redownloadTile, m_readFileAsynch);
                    // When GetTile returns an image, its FullFileName becomes the path to poll;
                    // otherwise the cache path from the parameters stays.
                    if (ti != null)
                    {
                        tileImageFileName = ti.FullFileName;
                    }
                }

                // Polls every 30 ms until the file reads. The limit is 15 s while the connectivity
                // check reports a connection and 0.15 s otherwise, recomputed each pass, and a
                // timeout returns null.
                DateTime begin = DateTime.Now;
                while (true)
                {
                    double timeoutSeconds = (fastCheckInternet()) ? 15 : 0.15;  
                    if (DateHelper.TimeExpired(begin, timeoutSeconds, DateInterval.Seconds))
                    {
                        break;
                    }

                    resultImageData = readTileFromFile(tileImageFileName);
                    if (resultImageData != null)
                    {
                        break;
                    }

                    Thread.Sleep(30); 
                }
                return resultImageData;
            }

            return null;
        }

        /// <summary>
        /// Any exception while checking or reading, such as a file still held by a writer, gives
        /// null so the caller's loop tries again.
        /// </summary>
        private static byte[] readTileFromFile(string file)
        {
            byte[] result = null;
            try
            {
                if (File.Exists(file))
                {
                    result = File.ReadAllBytes(file);
                }
            }
            catch
            {
            }
            return result;
        }

        /// <summary>
        /// Asks Internet.IsConnectedToInternet at most once per five seconds and returns the cached
        /// answer in between; m_lastCheckInternet starts at DateTime.MinValue so the first call
        /// asks.
        /// </summary>
        private bool fastCheckInternet()
        {
            if (DateHelper.TimeExpired(m_lastCheckInternet, 5, DateInterval.Seconds))
            {
                m_connectToInternet = Internet.IsConnectedToInternet();
                m_lastCheckInternet = DateTime.Now;
            }
            return m_connectToInternet;
        }
    }
}
