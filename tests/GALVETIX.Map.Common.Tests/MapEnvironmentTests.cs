using System.IO;
using GALVETIX.Map.Common.Options;
using GALVETIX.Map.Common.Tiles;
using Xunit;

namespace GALVETIX.Map.Common.Tests
{
    public class MapEnvironmentTests
    {
        private static MapEnvironment environment(MapOptions options)
        {
            var result = new MapEnvironment();
            result.UpdateMapOptions(options);
            return result;
        }

        [Fact]
        public void Tile_names_give_the_tile_address_and_its_place_in_the_cache()
        {
            var env = environment(new MapOptions
            {
                TileSource = TileSourceEnum.CUSTOM,
                CustomMapURL = "http://tiles.example:8080/map/{z}/{x}/{y}.png",
                RootCacheDirectory = "cacheRoot"
            });

            TileNames names = env.GetTileNames(12, 2048, 1361);

            Assert.Equal("http://tiles.example:8080/map/12/2048/1361.png", names.SourceUri);
            // Only the host names the tile's folder: port 8080 and the /map path are dropped. Then
            // come zoom\x\y and the URL's extension.
            Assert.Equal(@"tiles.example\12\2048\1361.png", names.UniqueTileFileName);
            Assert.Equal(Path.Combine("cacheRoot", MapOptions.C_CacheDirectoryName, @"tiles.example\12\2048\1361.png"), names.FullFileName);
            Assert.Equal(names.FullFileName, env.GetFullTileFileName(12, 2048, 1361));
            Assert.False(names.IsOffline);
            Assert.False(names.IsUndefined);
        }

        [Fact]
        public void Offline_and_undefined_maps_give_no_address()
        {
            // A blank custom URL makes the map offline, and its tiles are filed under
            // CustomMapName.
            var offline = environment(new MapOptions { TileSource = TileSourceEnum.CUSTOM, CustomMapURL = " ", CustomMapName = "Scan", RootCacheDirectory = "cacheRoot" });
            TileNames offlineNames = offline.GetTileNames(3, 1, 2);
            Assert.True(offline.IsOffline);
            Assert.True(offlineNames.IsOffline);
            Assert.Equal(@"Scan\3\1\2.png", offlineNames.UniqueTileFileName);

            // A blank cache root makes the map undefined, and undefined tile names also count as
            // offline.
            var undefined = environment(new MapOptions { TileSource = TileSourceEnum.MAPNIK, RootCacheDirectory = " " });
            TileNames undefinedNames = undefined.GetTileNames(3, 1, 2);
            Assert.True(undefined.IsUndefined);
            Assert.True(undefinedNames.IsUndefined);
            Assert.True(undefinedNames.IsOffline);
        }

        [Fact]
        public void Url_placeholders_are_filled_and_a_key_is_added_once()
        {
            var bing = new MapOptions { TileSource = TileSourceEnum.BING_ROAD };
            bing.Key = "secret";
            // Zoom 3, x 3 (011), y 5 (101). Each digit is the x bit plus 2 × the y bit, high bit
            // first: 0+2, 1+0, 1+2 gives 213.
            Assert.Equal("r213.png?token=secret", MapEnvironment.GetSourceUri("r{quadkey}.png?token={token}", 3, 3, 5, bing));

            var thunderforest = new MapOptions { TileSource = TileSourceEnum.THUNDERFOREST_OUTDOORS };
            thunderforest.Key = "abc";
            // Without an {apikey} placeholder, the key is appended as a query. With one, it is
            // filled in and not appended again.
            Assert.Equal("http://t/1/0/1.png?apikey=abc", MapEnvironment.GetSourceUri("http://t/{z}/{x}/{y}.png", 1, 0, 1, thunderforest));
            Assert.Equal("http://t/1/0/1.png?k=abc", MapEnvironment.GetSourceUri("http://t/{z}/{x}/{y}.png?k={apikey}", 1, 0, 1, thunderforest));

            // Zoom 0 has no digits, so the quadkey is empty.
            Assert.Equal(string.Empty, MapEnvironment.TileXYToQuadKey(0, 0, 0));
        }
    }
}
