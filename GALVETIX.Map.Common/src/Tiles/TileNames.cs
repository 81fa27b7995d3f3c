/*
 * Holds the three names produced for one tile by MapEnvironment.GetTileNames and derives values
 * from them. A blank source URI counts as offline, and a blank root or unique name as undefined.
 * The full file name is the root combined with the unique name.
 */
using System.IO;
using GALVETIX.Map.Common.Options;
using GALVETIX.Map.Common.Geometric;

namespace GALVETIX.Map.Common.Tiles
{
    public class TileNames
    {
        public TileNames(string sourceUri, string rootDirectoryName, string uniqueTileFileName)
        {
            SourceUri = sourceUri;
            RootDirectoryName = rootDirectoryName;
            UniqueTileFileName = uniqueTileFileName;
        }

        public string SourceUri { get; private set; }
        public string RootDirectoryName { get; private set; }
        public string UniqueTileFileName { get; private set; }
        public bool IsOffline { get { return string.IsNullOrWhiteSpace(SourceUri); } }
        public bool IsUndefined 
        {
            get
            {
                return string.IsNullOrWhiteSpace(RootDirectoryName) ||
                    string.IsNullOrWhiteSpace(UniqueTileFileName);
            }
        }

        public string FullFileName
        {
            get
            {
                // When UniqueTileFileName is empty, this yields the root directory alone.
                return Path.Combine(RootDirectoryName, UniqueTileFileName);
            }
        }
    }
}
