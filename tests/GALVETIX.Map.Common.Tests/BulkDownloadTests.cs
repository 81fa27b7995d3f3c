using System.Diagnostics;
using System.IO;
using System.Threading;
using GALVETIX.Map.Common.Options;
using GALVETIX.Map.Common.Tiles;
using GALVETIX.Map.Common.Tiles.Loading;
using Stubs.TileServer;
using Xunit;

namespace GALVETIX.Map.Common.Tests
{
    /// <summary>
    /// The bulk download of the map library's downloader window (001): a box of the map on screen,
    /// zoom 0 up to the slider's level, into the map's tile cache.
    /// </summary>
    public class BulkDownloadTests
    {
        private static MapRenderBase map(TileServer server, string cacheRoot)
        {
            var result = new MapRenderBase();
            result.Environment.UpdateMapOptions(new MapOptions { TileSource = TileSourceEnum.CUSTOM, CustomMapURL = server.UrlPattern, RootCacheDirectory = cacheRoot });
            return result;
        }

        /// <summary>
        /// As the window's Start button does it: a copy of the window's task, with the options
        /// edited in the window, handed to the manager; then waits for the end.
        /// </summary>
        private static BulkDownloadsTask download(MapRenderBase map, int endZoom, bool redownload)
        {
            var task = new BulkDownloadsTask(map);
            task.SetRegion(-10, 30, 60, 35);
            MapOptions mapOptions = map.Environment.CloneMapOptions();
            mapOptions.ExpireTilesDays = 30;
            mapOptions.IsBulkDownloadMode = true;

            // Redownload and the edited options go on this copy only; task keeps the render's own
            // options.
            var started = new BulkDownloadsTask(task);
            started.Redownload = redownload;
            started.Environment.UpdateMapOptions(mapOptions);
            // The range 0..endZoom here is the one CalcTotalTilesCount(0, endZoom) counts, since
            // the tests compare the two.
            Assert.True(BulkDownloadsManager.Start(started, 0, endZoom));

            Stopwatch wait = Stopwatch.StartNew();
            // Waits at most 30 s. On a timeout the status is still Progress, and the assert below
            // fails instead of hanging.
            while (BulkDownloadsManager.Status == BulkDownloadsManagerStatusEnum.Progress && wait.Elapsed.TotalSeconds < 30)
            {
                Thread.Sleep(20);
            }
            // The manager and its counters are static. Tests of one xUnit class run one after
            // another, so the counters read after this belong to this run.
            Assert.Equal(BulkDownloadsManagerStatusEnum.Finished, BulkDownloadsManager.Status);
            return started;
        }

        [Fact]
        public void A_box_of_tiles_is_downloaded_into_the_cache()
        {
            using (var server = new TileServer(3))
            using (var temp = new TempDirectory())
            {
                BulkDownloadsTask task = download(map(server, temp.Path), 3, false);

                long count = task.CalcTotalTilesCount(0, 3);
                // Zooms 0..3 are four levels, so one tile per level gives 4. More than 4 proves
                // the box spans several tiles at deeper zooms.
                Assert.True(count > 4);
                Assert.Equal(count, BulkDownloadsManager.TotalTilesCount);
                Assert.Equal(count, BulkDownloadsManager.EnquiredTilesCount);
                Assert.Equal(count, BulkDownloadsManager.LoadedWeb);
                Assert.Equal(0, BulkDownloadsManager.Failed);
                foreach (TileParametersBase tile in task.GetTiles(0, 3))
                {
                    // The cache holds the server's bytes unchanged.
                    Assert.Equal(server.GetTileImage(tile.Zoom, tile.TileX, tile.TileY), File.ReadAllBytes(tile.Names.FullFileName));
                }
            }
        }

        [Fact]
        public void Cached_tiles_are_kept_unless_all_are_asked_for_again_and_tiles_the_server_lacks_fail()
        {
            using (var server = new TileServer(2))
            using (var temp = new TempDirectory())
            {
                MapRenderBase render = map(server, temp.Path);
                long count = download(render, 2, false).CalcTotalTilesCount(0, 2);
                // Counted only after the first run has filled the cache.
                int requests = server.RequestCount;

                // A second run without Redownload takes every tile from the cache and sends no
                // request.
                download(render, 2, false);
                Assert.Equal(count, BulkDownloadsManager.LoadedLocal);
                Assert.Equal(0, BulkDownloadsManager.LoadedWeb);
                Assert.Equal(requests, server.RequestCount);

                // With Redownload, every tile counts as updated and none as local.
                download(render, 2, true);
                Assert.Equal(count, BulkDownloadsManager.LoadedUpdated);
                Assert.Equal(0, BulkDownloadsManager.LoadedLocal);

                // The server has no zoom 3. Levels 0..2 come from the cache, and every level-3
                // tile, counted alone by CalcTotalTilesCount(3, 3), fails.
                BulkDownloadsTask deeper = download(render, 3, false);
                Assert.Equal(count, BulkDownloadsManager.LoadedLocal);
                Assert.Equal(deeper.CalcTotalTilesCount(3, 3), BulkDownloadsManager.Failed);
            }
        }
    }
}
