/*
 * Holds one tile's loading state and image data and reports every change through
 * TilesEngine.OnTileUpdated. Content comes either from the cache file (ReadFromFile, optionally on
 * the thread pool) or from downloaded bytes (CreateImage, which also writes them to disk).
 * DownloadStatus moves from Pending through Busy to Done, or to Terminated, and the status methods
 * check it under m_locker so a terminated tile refuses later transitions.
 */
using System;
using System.IO;
using System.Threading;
using GALVETIX.Map.Common.Components;
using GALVETIX.Map.Common.Options;

namespace GALVETIX.Map.Common.Tiles
{
    public class TileImageBase
    {
        protected Locker m_locker = new Locker("TileImage");

        public TileImageBase(TileParametersBase parameters)
        {
            Parameters = parameters;

            LastWriteTime = DateTime.MinValue;

            LastException = null;
            IsLoading = true;
            DownloadStatus = TileImageDownloadStatusEnum.Pending;
            // Offline tiles are marked as such from the start; online tiles have no source until
            // loaded.
            if (parameters.Names.IsOffline)
            {
                Source = TileImageSourceEnum.Offline;
            }
            else
            {
                Source = TileImageSourceEnum.None;
            }
        }

        internal int Generation;

        public TileParametersBase Parameters { get; private set; }
        public DateTime LastWriteTime { get; protected set; }
        public Exception LastException { get; private set; }
        public bool IsLoading { get; protected set; }

        public TileImageSourceEnum Source { get; protected internal set; }

        public TileImageDownloadStatusEnum DownloadStatus { get; protected set; }

        public bool HasException
        {
            get { return LastException != null; }
        }

        public string FullFileName
        {
            get { return Parameters.Names.FullFileName; }
        }

        /// <summary>
        /// Marks the tile for loading again without changing DownloadStatus.
        /// </summary>
        public void Redownload()
        {
            IsLoading = true;
            Source = TileImageSourceEnum.Updating;
        }

        protected static bool createDirectory(TileImageBase tile)
        {
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(tile.FullFileName));
                return true;
            }
            catch (Exception ex)
            {
                tile.SetException(ex);
            }
            return false;
        }

        internal bool ReadFromFile(bool readFileAsynch)
        {
            // A missing file counts as a finished, empty tile when offline; online it returns
            // false so the caller fetches the tile elsewhere.
            if (!File.Exists(FullFileName))
            {
                if(Parameters.Names.IsOffline)
                {
                    IsLoading = false;
                    LastWriteTime = DateTime.Now;
                    return true;
                }
                return false;
            }

            if (readFileAsynch)
            {
                // Returns true at once while the tile is still loading; completion is reported by
                // readFromFileInternal.
                ThreadPool.QueueUserWorkItem(readFromFileInternal);
            }
            else
            {
                readFromFileInternal(null);
            }
            return true;
        }

        internal void readFromFileInternal(object fake)
        {
            using (m_locker.Lock())
            {
                readFromFile();
            }

            // State changes and the notification happen after the lock is released.
            IsLoading = false;
            DownloadStatus = TileImageDownloadStatusEnum.Done;

            TilesEngine.OnTileUpdated(this);
            
            Source = TileImageSourceEnum.DiskCache;
        }

        protected virtual void readFromFile()
        {}

        internal void CreateImage(byte[] bytes)
        {
            createImage(bytes);
        }

        /// <summary>
        /// A tile with no image of its own (one TilesEngine creates for parameters that create
        /// none) only stores the bytes; a displayed tile overrides this.
        /// </summary>
        protected virtual void createImage(byte[] bytes)
        {
            createImage((object)bytes);
        }

        /// <summary>
        /// Under the lock the image is updated and then the bytes are saved, so Source and
        /// LastWriteTime are set before the status becomes Done; the notification follows outside
        /// the lock.
        /// </summary>
        protected void createImage(object data)
        {
            byte[] bytes = (byte[]) data;

            using (m_locker.Lock())
            {
                updateImage(bytes);
                saveToDisk(this, bytes);

                DownloadStatus = TileImageDownloadStatusEnum.Done;
            }
            TilesEngine.OnTileUpdated(this);
        }

        protected virtual void updateImage(byte[] bytes)
        {
        }

        /// <summary>
        /// A null exception still marks the tile finished and notifies, but reports nothing.
        /// </summary>
        protected internal void SetException(Exception ex)
        {
            IsLoading = false;
            LastException = ex;
            
            DownloadStatus = TileImageDownloadStatusEnum.Done;
            
            if (ex != null)
            {
                MapExceptionManager.OnWebExceptionOccur(this, ex);
            }
            
            TilesEngine.OnTileUpdated(this);
        }

        /// <summary>
        /// Always sets Terminated; a tile still loading is also finished with an "Aborted"
        /// exception and a notification.
        /// </summary>
        internal void StopDownloading()
        {
            using (m_locker.Lock())
            {
                DownloadStatus = TileImageDownloadStatusEnum.Terminated;
            }

            if (!IsLoading)
            {
                return;
            }

            IsLoading = false;
            LastException = new Exception("Aborted");
            TilesEngine.OnTileUpdated(this);
        }

        /// <summary>
        /// Returns false once the tile is terminated, so the caller does not go on with it.
        /// </summary>
        internal bool SetBusy()
        {
            using (m_locker.Lock())
            {
                if (DownloadStatus == TileImageDownloadStatusEnum.Terminated)
                {
                    return false;
                }
                DownloadStatus = TileImageDownloadStatusEnum.Busy;
            }

            return true;
        }

        internal bool SetDone()
        {
            using (m_locker.Lock())
            {
                if (DownloadStatus == TileImageDownloadStatusEnum.Terminated)
                {
                    return false;
                }
                DownloadStatus = TileImageDownloadStatusEnum.Done;
            }

            return true;
        }

        /// <summary>
        /// Does not wait for the lock: returns false when another thread holds it or the tile is
        /// busy, true when it is already done or has just been terminated.
        /// </summary>
        internal bool Terminate()
        {
            var latch = m_locker.TryLock();
            if (!latch.IsLocked)
            {
                return false;
            }

            using (latch)
            {
                if (DownloadStatus == TileImageDownloadStatusEnum.Busy)
                {
                    return false;
                }
                if (DownloadStatus == TileImageDownloadStatusEnum.Done)
                {
                    return true;
                }

                DownloadStatus = TileImageDownloadStatusEnum.Terminated;

                TilesEngine.OnTileUpdated(this);
                return true;
            }
        }

        protected void ResetException()
        {
            LastException = null;
        }

        protected static void saveToDisk(TileImageBase tile, byte[] bytes)
        {
            try
            {
                // Tiles with an error, no bytes or no file name are not written.
                if (tile.HasException || bytes == null || bytes.Length == 0 || string.IsNullOrWhiteSpace(tile.FullFileName))
                {
                    return;
                }

                createDirectory(tile);
                // An existing file is replaced and the tile marked WebUpdated; a new file marks it
                // Web.
                if(File.Exists(tile.FullFileName))
                {
                    File.Delete(tile.FullFileName);
                    tile.Source = TileImageSourceEnum.WebUpdated;
                }
                else
                {
                    tile.Source = TileImageSourceEnum.Web;
                }
                File.WriteAllBytes(tile.FullFileName, bytes);

                tile.LastWriteTime = DateTime.Now;
            }
            catch (Exception ex)
            {
                tile.SetException(ex);
            }
        }
    }
}
