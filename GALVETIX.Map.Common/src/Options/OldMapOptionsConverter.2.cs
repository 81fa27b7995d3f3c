/*
 * Maps between an older tile cache layout and the current one. In the old layout each source's
 * tiles sit under root\WebMap\1\<number>\cache, where the number comes from OldTileSourceEnum; the
 * current path comes from MapOptions.FullCacheDirectory. The class can list existing old folders,
 * check one, move a cache folder in either direction, or copy old tiles without removing them. The
 * move and copy methods return an empty string on success or a short message when a folder check
 * fails; file system exceptions are not caught.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml.Serialization;

namespace GALVETIX.Map.Common.Options
{
    public static class OldMapOptionsConverter
    {
        /// <summary>
        /// The numbers appear in decimal as the folder name, e.g. CYCLE is stored under folder 2
        /// and BING_HYBRID under folder 128.
        /// </summary>
        public enum OldTileSourceEnum
        {
            OFFLINE         = 0,
            MAPNIK          = 1,
            CYCLE           = 2,
            TRANSPORT       = 4,
            LANDSCAPE       = 8,
            MAPQUEST        = 16,
            BING_ROAD         = 32,
            BING_AREA         = 64,
            BING_HYBRID       = 128,
            CUSTOM          = 256
        };

        /// <summary>
        /// Get old map dirs list from old root map dir
        /// </summary>
        public static List<string> GetOldMapDirectories(string rootDirectory)
        {
            List<string> list = new List<string>();

            // Enum.GetValues yields values in ascending order. OFFLINE and CUSTOM are never
            // listed, and other sources only when their folder exists.
            foreach (var s in Enum.GetValues(typeof(OldTileSourceEnum)))
            {
                switch ((OldTileSourceEnum)s)
                {
                    case OldTileSourceEnum.OFFLINE:
                    case OldTileSourceEnum.CUSTOM:
                        break;
                    default:
                        // Example: root C:\Old with BING_ROAD gives C:\Old\WebMap\1\32\cache.
                        var map = Path.Combine(rootDirectory, "WebMap", "1", ((int)s).ToString(), "cache");
                        if (Directory.Exists(map))
                            list.Add(map);
                        break;
                }
            }

            return list;
        }

        /// <summary>
        /// Get validated old map dir 
        /// </summary>
        public static string CheckOldMapDirectory(string rootDirectory, TileSourceEnum tileSourceEn)
        {
            string source = GetOldTilesDirectory(rootDirectory, tileSourceEn);
            // Returns an empty string, not null, when the old folder is missing.
            if (!Directory.Exists(source))
                return string.Empty;
            return source;
        }

        public static string ConvertCacheFormatOldToNew(string rootDirectory, TileSourceEnum tileSourceEn)
        {
            string sourceDir = GetOldTilesDirectory(rootDirectory, tileSourceEn);
            if (!Directory.Exists(sourceDir))
                return "Source directory not exists.";

            // A temporary MapOptions computes the current-layout path; with root C:\Data and
            // MAPNIK this is the cache folder under C:\Data followed by MAPNIK.
            string targetDir = new MapOptions { TileSource = tileSourceEn, RootCacheDirectory = rootDirectory }.FullCacheDirectory;

            // Refuses to move into an existing folder instead of merging two caches.
            if (Directory.Exists(targetDir))
                return "target directory already exists.";

            // Only the parent is created, because Directory.Move needs the parent to exist and the
            // destination itself not to exist.
            Directory.CreateDirectory(Path.GetDirectoryName(targetDir));
            Directory.Move(sourceDir, targetDir);

            return string.Empty;
        }

        /// <summary>
        /// The reverse move checks the old-layout target first, then the current-layout source,
        /// with the same parent-creation step before the move.
        /// </summary>
        public static string ConvertCacheFormatNewToOld(string rootDirectory, TileSourceEnum tileSourceEn)
        {
            string targetDir = GetOldTilesDirectory(rootDirectory, tileSourceEn);
            if (Directory.Exists(targetDir))
                return "Target directory already exists.";

            string sourceDir = new MapOptions { TileSource = tileSourceEn, RootCacheDirectory = rootDirectory }.FullCacheDirectory;
            if (!Directory.Exists(sourceDir))
                return "Source directory not exists.";

            Directory.CreateDirectory(Path.GetDirectoryName(targetDir));
            Directory.Move(sourceDir, targetDir);

            return string.Empty;
        }

        /// <summary>
        /// Unlike the move methods, this does not reject an existing target: it copies into it,
        /// keeping the source and any files already there.
        /// </summary>
        public static string CopyOldMapDirectory(string rootDirectory, TileSourceEnum tileSourceEn)
        {
            string source = GetOldTilesDirectory(rootDirectory, tileSourceEn);
            if (!Directory.Exists(source))
                return "Source directory not exists.";

            var target = new MapOptions { TileSource = tileSourceEn, RootCacheDirectory = rootDirectory }.FullCacheDirectory;

            DirectoryCopy(source, target, true);

            return string.Empty;
        }

        private static void DirectoryCopy(
            string sourceDirName, string destDirName, bool copySubDirs)
        {
            // Get the subdirectories for the specified directory.
            DirectoryInfo dir = new DirectoryInfo(sourceDirName);
            DirectoryInfo[] dirs = dir.GetDirectories();

            if (!dir.Exists)
                throw new DirectoryNotFoundException("Source directory does not exist or could not be found: " + sourceDirName);

            // If the destination directory doesn't exist, create it. 
            if (!Directory.Exists(destDirName))
            {
                Directory.CreateDirectory(destDirName);
            }

            // Get the files in the directory and copy them to the new location.
            FileInfo[] files = dir.GetFiles();
            foreach (FileInfo file in files)
            {
                string temppath = Path.Combine(destDirName, file.Name);
                // Files already present are kept, so running the copy again only adds missing
                // files; CopyTo with false would otherwise throw on an existing file.
                if (!File.Exists(temppath)) // no override
                    file.CopyTo(temppath, false); // no override
            }

            // If copying subdirectories, copy them and their contents to new location. 
            if (copySubDirs)
            {
                foreach (DirectoryInfo subdir in dirs)
                {
                    string temppath = Path.Combine(destDirName, subdir.Name);
                    // Recurses depth first with the same flag, rebuilding the subfolder tree under
                    // the destination.
                    DirectoryCopy(subdir.FullName, temppath, copySubDirs);
                }
            }
        }

        /// <summary>
        /// Get old map dir
        /// </summary>
        public static string GetOldTilesDirectory(string rootDirectory, TileSourceEnum tileSourceEn)
        {
            // Sources without an old counterpart, such as UNDEFINED, map to OFFLINE and so to
            // folder 0, e.g. root\WebMap\1\0\cache.
            OldTileSourceEnum oldTileSourceEn = GetOldTileSourceEnum(tileSourceEn);

            string src = Path.Combine(rootDirectory, "WebMap", "1", ((int)oldTileSourceEn).ToString(), "cache");

            return src;
        }

        /// <summary>
        /// A number matching no single old value, such as 3, gives UNDEFINED.
        /// </summary>
        public static TileSourceEnum GetTileSourceEnum(OldTileSourceEnum ts)
        {
            switch (ts)
            {
                case OldTileSourceEnum.BING_AREA: return TileSourceEnum.BING_AREA;
                // Bing area and hybrid have separate old numbers, so a round trip keeps hybrid
                // as hybrid.
                case OldTileSourceEnum.BING_HYBRID: return TileSourceEnum.BING_HYBRID;
                case OldTileSourceEnum.BING_ROAD: return TileSourceEnum.BING_ROAD;
                case OldTileSourceEnum.CUSTOM: return TileSourceEnum.CUSTOM;
                case OldTileSourceEnum.CYCLE: return TileSourceEnum.CYCLE;
                case OldTileSourceEnum.LANDSCAPE: return TileSourceEnum.LANDSCAPE;
                case OldTileSourceEnum.MAPNIK: return TileSourceEnum.MAPNIK;
                case OldTileSourceEnum.MAPQUEST: return TileSourceEnum.MAPQUEST;
                case OldTileSourceEnum.OFFLINE: return TileSourceEnum.OFFLINE;
                case OldTileSourceEnum.TRANSPORT: return TileSourceEnum.TRANSPORT;
                default: return TileSourceEnum.UNDEFINED;
            }
        }

        public static OldTileSourceEnum GetOldTileSourceEnum(TileSourceEnum ts)
        {
            switch (ts)
            {
                case TileSourceEnum.BING_AREA: return OldTileSourceEnum.BING_AREA;
                case TileSourceEnum.BING_HYBRID: return OldTileSourceEnum.BING_HYBRID;
                case TileSourceEnum.BING_ROAD: return OldTileSourceEnum.BING_ROAD;
                case TileSourceEnum.CUSTOM: return OldTileSourceEnum.CUSTOM;
                case TileSourceEnum.CYCLE: return OldTileSourceEnum.CYCLE;
                case TileSourceEnum.LANDSCAPE: return OldTileSourceEnum.LANDSCAPE;
                case TileSourceEnum.MAPNIK: return OldTileSourceEnum.MAPNIK;
                case TileSourceEnum.MAPQUEST: return OldTileSourceEnum.MAPQUEST;
                case TileSourceEnum.OFFLINE: return OldTileSourceEnum.OFFLINE;
                case TileSourceEnum.TRANSPORT: return OldTileSourceEnum.TRANSPORT;
                // UNDEFINED and any other unlisted source become OFFLINE, so they share the old
                // folder 0 with offline maps.
                default: return OldTileSourceEnum.OFFLINE;
            }
        }
     
    }
}
