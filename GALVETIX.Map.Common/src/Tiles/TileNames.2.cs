/*
 * Carries one tile's download URL, cache root and cache-relative file name as MapEnvironment
 * produced them, and derives status flags from which of these strings are blank.
 */
using System.IO;

namespace GALVETIX.Map.Common.Tiles {
    public class TileNames {
        public TileNames(string sourceUri, string rootDirectoryName, string uniqueTileFileName) {
            SourceUri = sourceUri;
            RootDirectoryName = rootDirectoryName;
            UniqueTileFileName = uniqueTileFileName;
        }

        public string SourceUri { get; private set; }
        public string RootDirectoryName { get; private set; }
        public string UniqueTileFileName { get; private set; }

        public bool IsOffline {
            get {
                // MapEnvironment leaves the URL empty for offline or undefined options.
                return string.IsNullOrWhiteSpace(SourceUri);
            }
        }

        public bool IsUndefined {
            get {
                // True when either the cache root or the relative name is blank, for example after
                // undefined options or with no map name.
                return string.IsNullOrWhiteSpace(RootDirectoryName) || string.IsNullOrWhiteSpace(UniqueTileFileName);
            }
        }

        public string FullFileName {
            get {
                return Path.Combine(RootDirectoryName, UniqueTileFileName);
            }
        }
    }
}
