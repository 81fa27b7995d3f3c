using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

using GALVETIX.Map.Common.Components;

namespace GALVETIX.Map.Common.Tiles.Loading
{
    /// <summary>
    /// Surveys one map's tile cache, laid out as &lt;directory&gt;\&lt;zoom&gt;\&lt;x&gt;\&lt;y&gt;.png:
    /// which zoom levels hold tiles, how many, and the centre of the area they cover. An offline
    /// map takes its zoom range and first view from this.
    /// </summary>
    public class TilesCacheAnalyzer : IDisposable
    {
        private readonly object m_sync = new object();
        private volatile bool m_disposed;
        private string m_directory = string.Empty;
        private SortedDictionary<int, int> m_tilesPerLevel = new SortedDictionary<int, int>();
        private long m_totalBytes;

        /// <summary>
        /// Raised when an analysis ends, on the thread that ran it.
        /// </summary>
        public event EventHandler Done;

        public string TextTitle { get { return "Map cache"; } }
        public string TextCalculating { get { return "Calculating..."; } }

        /// <summary>
        /// Lowest and highest zoom level that hold tiles; 0 when the cache is empty.
        /// </summary>
        public int MinLevel { get; private set; }
        public int MaxLevel { get; private set; }

        /// <summary>
        /// The level a first view of the cached area shows: the lowest one.
        /// </summary>
        public int InitialLevel { get; private set; }

        /// <summary>
        /// Centre of the tiles of the lowest level.
        /// </summary>
        public double CentralLatitude { get; private set; }
        public double CentralLongitude { get; private set; }

        /// <summary>
        /// Names of the maps in a cache directory (its subdirectories), sorted; empty when the
        /// directory does not exist.
        /// </summary>
        public static List<string> GetMapNames(string cacheDirectory)
        {
            if (string.IsNullOrWhiteSpace(cacheDirectory) || !Directory.Exists(cacheDirectory))
            {
                return new List<string>();
            }
            return Directory.GetDirectories(cacheDirectory).Select(Path.GetFileName).OrderBy(x => x).ToList();
        }

        public void Analyze(string directory)
        {
            Analyze(directory, false);
        }

        /// <summary>
        /// Surveys the directory, on a pool thread when <paramref name="asynch"/> is set; the
        /// results are in place when <see cref="Done"/> is raised.
        /// </summary>
        public void Analyze(string directory, bool asynch)
        {
            if (asynch)
            {
                ThreadPool.QueueUserWorkItem(x => analyzeAndReport(directory));
            }
            else
            {
                analyzeAndReport(directory);
            }
        }

        public void OnException(object sender, Exception ex)
        {
            MapExceptionManager.OnExceptionOccur(sender, ex);
        }

        public void Dispose()
        {
            m_disposed = true;
        }

        /// <summary>
        /// The survey as text: directory, levels with their tile counts, total size.
        /// </summary>
        public override string ToString()
        {
            lock (m_sync)
            {
                StringBuilder text = new StringBuilder();
                text.AppendLine("Directory: " + m_directory);
                if (m_tilesPerLevel.Count == 0)
                {
                    text.AppendLine("No tiles.");
                    return text.ToString();
                }
                foreach (KeyValuePair<int, int> level in m_tilesPerLevel)
                {
                    text.AppendLine(string.Format("Zoom {0}: {1:N0} tiles", level.Key, level.Value));
                }
                text.AppendLine(string.Format("Total: {0:N0} tiles, {1:N1} MB", m_tilesPerLevel.Values.Sum(), m_totalBytes / 1048576.0));
                return text.ToString();
            }
        }

        private void analyzeAndReport(string directory)
        {
            try
            {
                analyze(directory);
            }
            catch (Exception ex)
            {
                OnException(this, ex);
            }
            EventHandler handler = Done;
            if (!m_disposed && handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        private void analyze(string directory)
        {
            SortedDictionary<int, int> tilesPerLevel = new SortedDictionary<int, int>();
            long totalBytes = 0;
            int minX = 0, maxX = 0, minY = 0, maxY = 0;

            if (!string.IsNullOrWhiteSpace(directory) && Directory.Exists(directory))
            {
                foreach (string levelDirectory in Directory.GetDirectories(directory))
                {
                    int zoom;
                    if (!int.TryParse(Path.GetFileName(levelDirectory), out zoom))
                    {
                        continue;
                    }
                    int count = 0;
                    int levelMinX = int.MaxValue, levelMaxX = int.MinValue, levelMinY = int.MaxValue, levelMaxY = int.MinValue;
                    foreach (string columnDirectory in Directory.GetDirectories(levelDirectory))
                    {
                        int x;
                        if (!int.TryParse(Path.GetFileName(columnDirectory), out x))
                        {
                            continue;
                        }
                        foreach (string file in Directory.GetFiles(columnDirectory, "*.png"))
                        {
                            int y;
                            if (!int.TryParse(Path.GetFileNameWithoutExtension(file), out y))
                            {
                                continue;
                            }
                            count++;
                            totalBytes += new FileInfo(file).Length;
                            levelMinX = Math.Min(levelMinX, x);
                            levelMaxX = Math.Max(levelMaxX, x);
                            levelMinY = Math.Min(levelMinY, y);
                            levelMaxY = Math.Max(levelMaxY, y);
                        }
                    }
                    if (count == 0)
                    {
                        continue;
                    }
                    if (tilesPerLevel.Count == 0 || zoom < tilesPerLevel.Keys.First())
                    {
                        minX = levelMinX;
                        maxX = levelMaxX;
                        minY = levelMinY;
                        maxY = levelMaxY;
                    }
                    tilesPerLevel[zoom] = count;
                }
            }

            lock (m_sync)
            {
                m_directory = string.Empty + directory;
                m_tilesPerLevel = tilesPerLevel;
                m_totalBytes = totalBytes;
                if (tilesPerLevel.Count == 0)
                {
                    MinLevel = MaxLevel = InitialLevel = 0;
                    CentralLatitude = CentralLongitude = 0;
                    return;
                }
                MinLevel = tilesPerLevel.Keys.First();
                MaxLevel = tilesPerLevel.Keys.Last();
                InitialLevel = MinLevel;
                // The covered area runs from the west/north edge of the first tile to the
                // east/south edge of the last one.
                CentralLongitude = TilesCalculator.GetLongitudeFromX((minX + maxX + 1) / 2.0, MinLevel);
                CentralLatitude = TilesCalculator.GetLatitudeFromY((minY + maxY + 1) / 2.0, MinLevel);
            }
        }
    }
}
