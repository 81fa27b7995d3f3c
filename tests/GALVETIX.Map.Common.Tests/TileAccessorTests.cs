using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using GALVETIX.Map.Common.Options;
using GALVETIX.Map.Common.Tiles;
using Stubs.TileServer;
using Xunit;

namespace GALVETIX.Map.Common.Tests
{
    public class TileAccessorTests
    {
        private static MapOptions options(TileServer server, string cacheRoot)
        {
            return new MapOptions { TileSource = TileSourceEnum.CUSTOM, CustomMapURL = server.UrlPattern, RootCacheDirectory = cacheRoot };
        }

        /// <summary>
        /// The path comes from the environment, so it is where the accessor looks. The folder is
        /// created so that a cache file can be written before the accessor runs.
        /// </summary>
        private static string cacheFile(MapOptions mapOptions, int zoom, int tileX, int tileY)
        {
            var env = new MapEnvironment();
            env.UpdateMapOptions(mapOptions);
            string fileName = env.GetFullTileFileName(zoom, tileX, tileY);
            Directory.CreateDirectory(Path.GetDirectoryName(fileName));
            return fileName;
        }

        [Fact]
        public void Tile_bytes_come_from_the_cache_else_from_the_server_and_are_null_when_neither_has_the_tile()
        {
            using (var server = new TileServer(3))
            using (var temp = new TempDirectory())
            {
                MapOptions mapOptions = options(server, temp.Path);
                byte[] cached = { 1, 2, 3 };
                // The cached bytes are no image, so the accessor returns them as they are, without
                // decoding.
                File.WriteAllBytes(cacheFile(mapOptions, 2, 0, 0), cached);
                var accessor = new TileAccessor(mapOptions);

                Assert.Equal(cached, accessor.GetTileImage(2, 0, 0));
                Assert.Equal(0, server.RequestCount);

                // Column 5 at zoom 2 is column 1, as the world repeats sideways.
                Assert.Equal(server.GetTileImage(2, 1, 3), accessor.GetTileImage(2, 5, 3));
                // The fetched tile is stored under the wrapped column 1, not column 5.
                Assert.Equal(server.GetTileImage(2, 1, 3), File.ReadAllBytes(cacheFile(mapOptions, 2, 1, 3)));

                // The server serves zooms up to 3 and the cache is empty, so zoom 4 gives null.
                Assert.Null(accessor.GetTileImage(4, 0, 0));
            }
        }

        [Fact]
        public void An_expired_cached_tile_is_fetched_again_unless_tiles_are_kept_forever()
        {
            using (var server = new TileServer(3))
            using (var temp = new TempDirectory())
            {
                byte[] stale = { 9, 9, 9 };
                MapOptions period = options(server, Path.Combine(temp.Path, "period"));
                period.ExpireTilesDays = 30;
                string periodFile = cacheFile(period, 1, 1, 0);
                File.WriteAllBytes(periodFile, stale);
                // 40 days old against a 30-day limit.
                File.SetLastWriteTime(periodFile, DateTime.Now.AddDays(-40));

                // The return value is not checked; only the file's later content is.
                new TileAccessor(period).GetTileImage(1, 1, 0);

                // The download replaces the file in the background: it deletes it, then writes it.
                byte[] fresh = server.GetTileImage(1, 1, 0);
                byte[] read() { try { return File.ReadAllBytes(periodFile); } catch (IOException) { return null; } }
                Stopwatch wait = Stopwatch.StartNew();
                // While the file is deleted mid-replace, read gives null, which counts as stale.
                // The wait is at most 10 s.
                while (!fresh.SequenceEqual(read() ?? stale) && wait.Elapsed.TotalSeconds < 10)
                {
                    Thread.Sleep(50);
                }
                Assert.Equal(fresh, read());

                int requests = server.RequestCount;
                MapOptions forever = options(server, Path.Combine(temp.Path, "forever"));
                // The limit left in these options is ignored, so even a 400-day-old tile is served
                // from the cache.
                forever.TileOperability = TileOperabilityEnum.Forever;
                string foreverFile = cacheFile(forever, 1, 1, 0);
                File.WriteAllBytes(foreverFile, stale);
                File.SetLastWriteTime(foreverFile, DateTime.Now.AddDays(-400));

                Assert.Equal(stale, new TileAccessor(forever).GetTileImage(1, 1, 0));
                // No request is sent for the kept tile.
                Assert.Equal(requests, server.RequestCount);
            }
        }
    }
}
