using System.IO;
using System.Threading;
using GALVETIX.Map.Common.Options;
using GALVETIX.Map.Common.Tiles;
using GALVETIX.Map.Common.Tiles.Loading;
using Xunit;

namespace GALVETIX.Map.Common.Tests
{
    /// <summary>
    /// The cache statistics that the map settings dialog of the map library (001) shows for the
    /// cache folder of the chosen map: analysed in the background, reported when done.
    /// </summary>
    public class CacheAnalyzerTests
    {
        private readonly TilesCacheAnalyzer analyzer = new TilesCacheAnalyzer();
        private readonly AutoResetEvent done = new AutoResetEvent(false);

        public CacheAnalyzerTests()
        {
            analyzer.Done += (sender, e) => done.Set();
        }

        private string analyze(string directory)
        {
            analyzer.Analyze(directory, true);
            Assert.True(done.WaitOne(10000));
            return analyzer.ToString();
        }

        /// <summary>
        /// A map's cache folder, &lt;zoom&gt;/&lt;x&gt;/&lt;y&gt;.png under the cache directory of its options.
        /// </summary>
        private static string writeTiles(string rootCacheDirectory, params int[][] tiles)
        {
            string cache = new MapOptions { TileSource = TileSourceEnum.MAPNIK, RootCacheDirectory = rootCacheDirectory }.FullCacheDirectory;
            foreach (int[] tile in tiles)
            {
                string column = Path.Combine(cache, tile[0].ToString(), tile[1].ToString());
                Directory.CreateDirectory(column);
                File.WriteAllBytes(Path.Combine(column, tile[2] + ".png"), new byte[1000]);
            }
            return cache;
        }

        [Fact]
        public void The_statistics_of_a_cache_folder_count_the_tiles_of_each_zoom_level()
        {
            using (new InvariantCulture())
            using (var temp = new TempDirectory())
            {
                string cache = writeTiles(temp.Path, new[] { 3, 4, 2 }, new[] { 3, 5, 2 }, new[] { 3, 5, 3 }, new[] { 5, 17, 10 });
                // Not tiles: a note beside them and a folder that is no zoom level.
                File.WriteAllText(Path.Combine(cache, "3", "4", "note.txt"), "x");
                Directory.CreateDirectory(Path.Combine(cache, "thumbs", "1"));

                string report = analyze(cache);

                Assert.Contains("Zoom 3: 3 tiles", report);
                Assert.Contains("Zoom 5: 1 tiles", report);
                Assert.Contains("Total: 4 tiles", report);
                Assert.Equal(3, analyzer.MinLevel);
                Assert.Equal(5, analyzer.MaxLevel);
                // The middle of the zoom 3 tiles, columns 4-5 and rows 2-3.
                Assert.Equal(45, analyzer.CentralLongitude, 6);
                Assert.Equal(TilesCalculator.GetLatitudeFromY(3, 3), analyzer.CentralLatitude, 6);
            }
        }

        [Fact]
        public void A_folder_that_does_not_exist_replaces_the_last_statistics_with_no_tiles()
        {
            using (var temp = new TempDirectory())
            {
                analyze(writeTiles(temp.Path, new[] { 2, 1, 1 }));
                Assert.Equal(2, analyzer.MinLevel);

                string report = analyze(Path.Combine(temp.Path, "no such folder"));

                Assert.Contains("No tiles.", report);
                Assert.Equal(0, analyzer.MinLevel);
                Assert.Equal(0, analyzer.MaxLevel);
            }
        }
    }
}
