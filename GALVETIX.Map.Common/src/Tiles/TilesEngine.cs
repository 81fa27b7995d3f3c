using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;

using GALVETIX.Map.Common.Components;
using GALVETIX.Map.Common.Options;

namespace GALVETIX.Map.Common.Tiles
{
    /// <summary>
    /// Hands out tiles: one already in memory, else one read from the disk cache, else one whose
    /// download from the tile's SourceUri is queued. A cached file older than the environment's
    /// ExpireTilesTime (unless tiles are kept Forever), or any file when a re-download is asked
    /// for, is downloaded again. Downloads run on a few background queues; each finished tile is
    /// announced through <see cref="TileUpdated"/>. The memory keeps tiles of the last paints and
    /// drops older ones once it holds more than a few hundred.
    /// </summary>
    public static class TilesEngine
    {
        public delegate void TileUpdatedHandler(TileImageBase tile);

        /// <summary>
        /// Raised on the thread that finished the tile, usually a worker thread.
        /// </summary>
        public static event TileUpdatedHandler TileUpdated;

        private const int C_QueueCount = 4;
        private const int C_MemoryCacheSize = 512;
        private const int C_DownloadTimeoutMs = 15000;

        private static readonly Locker s_locker = new Locker("TilesEngine");
        private static readonly Dictionary<string, TileImageBase> s_tiles = new Dictionary<string, TileImageBase>();
        private static readonly DownloadQueue[] s_queues = createQueues();
        private static int s_generation;

        /// <summary>
        /// Marks the start of a paint: tiles asked for from now on belong to the new generation.
        /// </summary>
        public static void NextGeneration()
        {
            using (s_locker.Lock())
            {
                s_generation++;
                if (s_tiles.Count <= C_MemoryCacheSize)
                {
                    return;
                }
                // Tiles that neither this nor the previous paint asked for are dropped; a queued
                // one is terminated so its download is skipped, and one being downloaded stays.
                foreach (KeyValuePair<string, TileImageBase> pair in s_tiles.ToList())
                {
                    if (pair.Value.Generation < s_generation - 1 && pair.Value.Terminate())
                    {
                        s_tiles.Remove(pair.Key);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the tile for these parameters (null for a tile with no cache name), reading or
        /// downloading its image as needed; the image may arrive later, announced by
        /// <see cref="TileUpdated"/>. The parameters create the tile object; a plain
        /// <see cref="TileImageBase"/> is used when they create none.
        /// </summary>
        public static TileImageBase GetTile(TileParametersBase parameters, bool redownload, bool readFileAsynch)
        {
            if (parameters == null || parameters.Names == null || parameters.Names.IsUndefined)
            {
                return null;
            }

            string key = parameters.GetType().FullName + "|" + parameters.Names.FullFileName;
            TileImageBase tile;
            using (s_locker.Lock())
            {
                bool mustDownload = redownload || IsExpired(parameters);
                if (s_tiles.TryGetValue(key, out tile) && tile.DownloadStatus != TileImageDownloadStatusEnum.Terminated)
                {
                    // A tile still queued or loading is not queued a second time.
                    tile.Generation = s_generation;
                    if (!mustDownload || tile.Parameters.Names.IsOffline || tile.DownloadStatus != TileImageDownloadStatusEnum.Done)
                    {
                        return tile;
                    }
                    tile.Redownload();
                }
                else
                {
                    tile = parameters.CreateTile() ?? new TileImageBase(parameters);
                    tile.Generation = s_generation;
                    s_tiles[key] = tile;

                    // ReadFromFile is false only for a missing file of a tile that can be
                    // downloaded.
                    if ((!mustDownload || parameters.Names.IsOffline) && tile.ReadFromFile(readFileAsynch))
                    {
                        return tile;
                    }
                }
            }

            enqueue(tile);
            return tile;
        }

        /// <summary>
        /// The geographic centre of a tile.
        /// </summary>
        public static void GetTileCenter(int tileX, int tileY, int zoom, out double latitude, out double longitude)
        {
            latitude = TilesCalculator.GetLatitudeFromY(tileY + 0.5, zoom);
            longitude = TilesCalculator.GetLongitudeFromX(tileX + 0.5, zoom);
        }

        internal static void OnTileUpdated(TileImageBase tile)
        {
            TileUpdatedHandler handler = TileUpdated;
            if (handler != null)
            {
                handler(tile);
            }
        }

        /// <summary>
        /// Downloads a tile's image and hands it to the tile, which stores it in the cache; a
        /// failure is recorded on the tile. A terminated tile is skipped.
        /// </summary>
        internal static void Download(TileImageBase tile)
        {
            if (!tile.SetBusy())
            {
                return;
            }
            try
            {
                byte[] bytes = downloadData(tile.Parameters.Names.SourceUri, tile.Parameters.Environment.Proxy);
                tile.CreateImage(bytes);
            }
            catch (Exception ex)
            {
                tile.SetException(ex);
            }
        }

        /// <summary>
        /// True for a cached file older than the environment's ExpireTilesTime, unless tiles are kept
        /// Forever.
        /// </summary>
        internal static bool IsExpired(TileParametersBase parameters)
        {
            if (parameters.Environment.TileOperability == TileOperabilityEnum.Forever)
            {
                return false;
            }
            string fileName = parameters.Names.FullFileName;
            return File.Exists(fileName) && File.GetLastWriteTime(fileName) < parameters.Environment.ExpireTilesTime;
        }

        private static void enqueue(TileImageBase tile)
        {
            DownloadQueue queue = s_queues.OrderBy(x => x.GetQueueCount()).First();
            queue.Enqueue(tile);
        }

        private static byte[] downloadData(string sourceUri, IWebProxy proxy)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(sourceUri);
            if (proxy != null)
            {
                request.Proxy = proxy;
            }
            request.UserAgent = "GALVETIX.Map.Common";
            request.Timeout = C_DownloadTimeoutMs;
            request.ReadWriteTimeout = C_DownloadTimeoutMs;

            using (WebResponse response = request.GetResponse())
            using (Stream stream = response.GetResponseStream())
            using (MemoryStream memory = new MemoryStream())
            {
                stream.CopyTo(memory);
                return memory.ToArray();
            }
        }

        private static DownloadQueue[] createQueues()
        {
            DownloadQueue[] queues = new DownloadQueue[C_QueueCount];
            for (int i = 0; i < queues.Length; i++)
            {
                queues[i] = new DownloadQueue("TilesEngine.Download" + i);
            }
            return queues;
        }

        private class DownloadQueue : TaskQueueLight<TileImageBase>
        {
            public DownloadQueue(string name)
                : base(name)
            {
            }

            public override void Execute(TileImageBase tile)
            {
                Download(tile);
            }
        }
    }
}
