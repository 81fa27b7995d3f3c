using System;
using System.IO;
using System.Threading;

namespace GALVETIX.Map.Common.Tiles.Loading
{
    /// <summary>
    /// Downloads the tiles of one <see cref="BulkDownloadsTask"/> at a time into the cache, on a
    /// background thread, and counts what it did. Tiles already cached (and not expired) are kept
    /// unless the task asks to download everything again. Its events are raised on that thread.
    /// </summary>
    public static class BulkDownloadsManager
    {
        private static readonly object s_sync = new object();
        private static volatile bool s_stop;
        private static DateTime s_lastUpdated = DateTime.MinValue;

        static BulkDownloadsManager()
        {
            Status = BulkDownloadsManagerStatusEnum.Ready;
        }

        /// <summary>
        /// Raised when the status changes and, while downloading, at most four times a second.
        /// </summary>
        public static event EventHandler Updated;

        /// <summary>
        /// Raised after each tile.
        /// </summary>
        public static event TileDownloadEventHandler TileDownloadEvent;

        public static BulkDownloadsManagerStatusEnum Status { get; private set; }

        /// <summary>
        /// The zoom level being downloaded.
        /// </summary>
        public static int Zoom { get; private set; }

        public static long TotalTilesCount { get; private set; }

        /// <summary>
        /// Tiles dealt with so far, whatever the outcome.
        /// </summary>
        public static int EnquiredTilesCount { get; private set; }

        /// <summary>
        /// Tiles downloaded that were not cached before.
        /// </summary>
        public static int LoadedWeb { get; private set; }

        /// <summary>
        /// Cached tiles downloaded again.
        /// </summary>
        public static int LoadedUpdated { get; private set; }

        /// <summary>
        /// Tiles kept from the cache.
        /// </summary>
        public static int LoadedLocal { get; private set; }

        public static int Failed { get; private set; }

        /// <summary>
        /// Starts downloading the task's levels <paramref name="startZoom"/> to
        /// <paramref name="endZoom"/> (within the map's zoom range); false while another download
        /// runs.
        /// </summary>
        public static bool Start(BulkDownloadsTask task, int startZoom, int endZoom)
        {
            lock (s_sync)
            {
                if (Status == BulkDownloadsManagerStatusEnum.Progress)
                {
                    return false;
                }
                startZoom = Math.Max(startZoom, task.Environment.MinZoom);
                endZoom = Math.Min(endZoom, task.Environment.MaxZoom);

                Zoom = startZoom;
                TotalTilesCount = task.CalcTotalTilesCount(startZoom, endZoom);
                EnquiredTilesCount = 0;
                LoadedWeb = 0;
                LoadedUpdated = 0;
                LoadedLocal = 0;
                Failed = 0;
                s_stop = false;
                Status = BulkDownloadsManagerStatusEnum.Progress;

                Thread thread = new Thread(() => run(task, startZoom, endZoom));
                thread.IsBackground = true;
                thread.Name = "BulkDownloadsManager";
                thread.Start();
            }
            onUpdated();
            return true;
        }

        /// <summary>
        /// Asks the running download to stop after the current tile.
        /// </summary>
        public static void Stop()
        {
            s_stop = true;
        }

        public static string GetStatusText()
        {
            switch (Status)
            {
                case BulkDownloadsManagerStatusEnum.Progress:
                    return "Downloading";
                default:
                    return Status.ToString();
            }
        }

        private static void run(BulkDownloadsTask task, int startZoom, int endZoom)
        {
            try
            {
                foreach (TileParametersBase parameters in task.GetTiles(startZoom, endZoom))
                {
                    if (s_stop)
                    {
                        break;
                    }
                    Zoom = parameters.Zoom;
                    download(task, parameters);
                    EnquiredTilesCount++;

                    TileDownloadEventHandler handler = TileDownloadEvent;
                    if (handler != null)
                    {
                        handler(parameters);
                    }
                    if ((DateTime.Now - s_lastUpdated).TotalMilliseconds >= 250)
                    {
                        onUpdated();
                    }
                }
            }
            catch (Exception ex)
            {
                Components.MapExceptionManager.OnExceptionOccur(typeof(BulkDownloadsManager), ex);
            }

            Status = s_stop ? BulkDownloadsManagerStatusEnum.Stopped : BulkDownloadsManagerStatusEnum.Finished;
            onUpdated();
        }

        private static void download(BulkDownloadsTask task, TileParametersBase parameters)
        {
            if (parameters.Names.IsUndefined || parameters.Names.IsOffline)
            {
                Failed++;
                return;
            }
            if (!task.Redownload && File.Exists(parameters.Names.FullFileName) && !TilesEngine.IsExpired(parameters))
            {
                LoadedLocal++;
                return;
            }

            TileImageBase tile = new TileImageBase(parameters);
            TilesEngine.Download(tile);
            if (tile.HasException)
            {
                Failed++;
            }
            else if (tile.Source == TileImageSourceEnum.WebUpdated)
            {
                LoadedUpdated++;
            }
            else if (tile.Source == TileImageSourceEnum.Web)
            {
                LoadedWeb++;
            }
            else
            {
                // The server answered with no image.
                Failed++;
            }
        }

        private static void onUpdated()
        {
            s_lastUpdated = DateTime.Now;
            EventHandler handler = Updated;
            if (handler != null)
            {
                handler(typeof(BulkDownloadsManager), EventArgs.Empty);
            }
        }
    }
}
