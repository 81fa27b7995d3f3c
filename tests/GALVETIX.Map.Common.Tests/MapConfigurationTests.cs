using System.IO;
using GALVETIX.Map.Common.Options;
using GALVETIX.Map.Common.Tiles;
using Xunit;

namespace GALVETIX.Map.Common.Tests
{
    public class MapConfigurationTests
    {
        [Fact]
        public void A_map_configuration_saved_by_one_render_is_loaded_by_another()
        {
            using (var temp = new TempDirectory())
            {
                string fileName = Path.Combine(temp.Path, "map.config");
                var options = new MapOptions { TileSource = TileSourceEnum.BING_ROAD, RootCacheDirectory = temp.Path, ExpireTilesDays = 7 };
                // Key is set after TileSource, because a key is stored for the group of the
                // current source (see Keys_are_kept_per_tile_source_group).
                options.Key = "bing-key";

                var source = new MapRenderBase();
                source.Environment.UpdateMapOptions(options);
                source.Flags.ShowRuler = false;
                source.Flags.MeasurementSystem = MeasurementSystemsEnum.US;
                source.CoordinatesBuilder.Seconds = false;
                Assert.NotNull(source.SaveConfig(fileName));

                var target = new MapRenderBase();
                Assert.NotNull(target.LoadConfig(fileName));

                MapConfiguration loaded = target.MapConfig;
                Assert.Equal(TileSourceEnum.BING_ROAD, loaded.Options.TileSource);
                Assert.Equal("bing-key", loaded.Options.Key);
                Assert.Equal(temp.Path, loaded.Options.RootCacheDirectory);
                Assert.Equal(7, loaded.Options.ExpireTilesDays);
                Assert.False(loaded.Flags.ShowRuler);
                Assert.Equal(MeasurementSystemsEnum.US, loaded.Flags.MeasurementSystem);
                Assert.False(loaded.CoordinatesBuilder.Seconds);
                // Loading also applies the options to the target's environment, not only to
                // MapConfig.
                Assert.Equal(TileSourceEnum.BING_ROAD, target.Environment.TileSource);
            }
        }

        [Fact]
        public void A_map_configuration_written_as_settings_xml_reads_back_with_its_map_list()
        {
            var config = new MapConfiguration();
            config.Options.TileSource = TileSourceEnum.CUSTOM;
            config.Options.CustomMapURL = "http://tiles.example/{z}/{x}/{y}.png";
            config.Options.TileMatrixLimitsSet = new System.Collections.Generic.List<MapTileMatrixLimits>
            {
                new MapTileMatrixLimits { MinTileCol = 1, MaxTileCol = 2, MinTileRow = 3, MaxTileRow = 4 }
            };
            config.Flags.ShowDebug = true;
            config.CoordinatesBuilder.Delimiter = "; ";
            config.MapsList = new MapOptionsCollection { ExpireTilesDays = 12 };
            // The round trip must keep every map that Init put in the list. The count is checked,
            // and the MAPNIK entry is checked by title.
            MapOptionsCollection.Init(config.MapsList);

            // The round trip goes through the XML text only; no file is written.
            var loaded = new MapConfiguration(config.SerializeXml("MapConfig"));

            Assert.Equal(TileSourceEnum.CUSTOM, loaded.Options.TileSource);
            Assert.Equal("http://tiles.example/{z}/{x}/{y}.png", loaded.Options.CustomMapURL);
            MapTileMatrixLimits limits = Assert.Single(loaded.Options.TileMatrixLimitsSet);
            Assert.Equal(new[] { 1, 2, 3, 4 }, new[] { limits.MinTileCol, limits.MaxTileCol, limits.MinTileRow, limits.MaxTileRow });
            Assert.True(loaded.Flags.ShowDebug);
            Assert.Equal("; ", loaded.CoordinatesBuilder.Delimiter);
            Assert.Equal(12, loaded.MapsList.ExpireTilesDays);
            Assert.Equal(config.MapsList.Maps.Count, loaded.MapsList.Maps.Count);
            Assert.Contains(loaded.MapsList.Maps, x => x.TileSource == TileSourceEnum.MAPNIK && x.Title == "MAPNIK");
        }

        [Fact]
        public void Keys_are_kept_per_tile_source_group()
        {
            var options = new MapOptions { TileSource = TileSourceEnum.BING_AREA };
            options.Key = "bing";
            options.TileSource = TileSourceEnum.GOOGLE_HYBRID;
            options.Key = "google";

            // The copy must carry the key of every group, not only the key of the current source.
            var copy = new MapOptions(options);

            copy.TileSource = TileSourceEnum.BING_HYBRID;
            // Bing area and Bing hybrid share one key. Google hybrid and roadmap share another.
            Assert.Equal("bing", copy.Key);
            copy.TileSource = TileSourceEnum.GOOGLE_ROADMAP;
            Assert.Equal("google", copy.Key);
            copy.TileSource = TileSourceEnum.THUNDERFOREST_PIONEER;
            // A group never given a key yields an empty string, not null.
            Assert.Equal(string.Empty, copy.Key);
        }

        // The old layout keeps Bing area tiles in folder 64 and hybrid tiles in folder 128.
        [Fact]
        public void An_old_hybrid_cache_moves_into_the_hybrid_cache_and_the_area_cache_stays()
        {
            using (var temp = new TempDirectory())
            {
                string area = Path.Combine(temp.Path, "WebMap", "1", "64", "cache");
                string hybrid = Path.Combine(temp.Path, "WebMap", "1", "128", "cache");
                Directory.CreateDirectory(area);
                Directory.CreateDirectory(hybrid);
                File.WriteAllText(Path.Combine(hybrid, "tile.png"), "hybrid");

                // Here the move succeeds and returns an empty string.
                Assert.Equal(string.Empty, OldMapOptionsConverter.ConvertCacheFormatOldToNew(temp.Path, TileSourceEnum.BING_HYBRID));

                // The target comes from FullCacheDirectory, so the test follows the new layout
                // rather than spelling it out.
                string target = new MapOptions { TileSource = TileSourceEnum.BING_HYBRID, RootCacheDirectory = temp.Path }.FullCacheDirectory;
                Assert.Equal("hybrid", File.ReadAllText(Path.Combine(target, "tile.png")));
                // Converting the hybrid source leaves the area folder in place.
                Assert.True(Directory.Exists(area));
                Assert.Equal(TileSourceEnum.BING_HYBRID, OldMapOptionsConverter.GetTileSourceEnum(OldMapOptionsConverter.OldTileSourceEnum.BING_HYBRID));
            }
        }
    }
}
