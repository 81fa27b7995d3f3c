using System;
using System.Collections.Generic;
using System.IO;
using GALVETIX.Common;
using GALVETIX.Common.Helpers;
using GALVETIX.Common.Base;

namespace GALVETIX.Map.Common.Options
{
    /// <summary>
    /// Moves or copies a tile cache folder between the path from GetOldTilesDirectory and
    /// MapOptions.FullCacheDirectory. Refusals come back as message strings and an empty string
    /// means success. File-system exceptions are not caught and reach the caller.
    /// </summary>
    public static class OldMapOptionsConverter
    {
        /// <summary>
        /// Old Tile sources.
        /// </summary>
        public enum OldTileSourceEnum
        {
            /// <summary>
            /// Used only offline
            /// </summary>
            OFFLINE = 0,

            /// <summary>
            /// Open street map
            /// </summary>
            MAPNIK = 1,

            /// <summary>
            /// The cycle
            /// </summary>
            CYCLE = 2,

            /// <summary>
            /// The transport
            /// </summary>
            TRANSPORT = 4,

            /// <summary>
            /// The landscape
            /// </summary>
            LANDSCAPE = 8,

            /// <summary>
            /// The mapquest
            /// </summary>
            MAPQUEST = 16,

            /// <summary>
            /// The bing road
            /// </summary>
            BING_ROAD = 32,

            /// <summary>
            /// The bin g_ ARE a
            /// </summary>
            BING_AREA = 64,

            /// <summary>
            /// The bing hybrid
            /// </summary>
            BING_HYBRID = 128,

            /// <summary>
            /// The custom
            /// </summary>
            CUSTOM = 256
        }

        /// <summary>
        /// Gets the old map directories.
        /// </summary>
        /// <param name="rootDirectory">The root directory.</param>
        /// <returns></returns>
        public static List<string> GetOldMapDirectories(string rootDirectory)
        {
            List<string> list = new List<string>();

            return list;
        }

        /// <summary>
        /// Checks the old map directory.
        /// </summary>
        /// <param name="rootDirectory">The root directory.</param>
        /// <param name="tileSourceEn">The tile source en.</param>
        /// <returns></returns>
        public static string CheckOldMapDirectory(string rootDirectory, TileSourceEnum tileSourceEn)
        {
            // Returns the old folder's path only if it exists, otherwise an empty string.
            string oldMapDirectory = GetOldTilesDirectory(rootDirectory, tileSourceEn);
            if (!Directory.Exists(oldMapDirectory))
            {
                return string.Empty;
            }


            return oldMapDirectory;
        }

        /// <summary>
        /// Converts the cache format old to new.
        /// </summary>
        /// <param name="rootDirectory">The root directory.</param>
        /// <param name="tileSourceEn">The tile source en.</param>
        /// <returns></returns>
        public static string ConvertCacheFormatOldToNew(string rootDirectory, TileSourceEnum tileSourceEn)
        {
            // The source is checked before the target, so a missing source is reported even when
            // the target also exists.
            string oldMapDirectory = GetOldTilesDirectory(rootDirectory, tileSourceEn);
            if (!Directory.Exists(oldMapDirectory))
            {
                return "Source directory not exists.";
            }

            MapOptions mapOption = new MapOptions();
            mapOption.TileSource = tileSourceEn;
            mapOption.RootCacheDirectory = rootDirectory;

            string targetDirectory = mapOption.FullCacheDirectory;

            // Directory.Move throws IOException if the destination exists, so an existing target
            // is refused here instead.
            if (Directory.Exists(targetDirectory))
            {
                return "target directory already exists.";
            }

            // Directory.Move does not create missing parent folders, so the parent is created
            // first. CreateDirectory does nothing if it already exists.
            Directory.CreateDirectory(Path.GetDirectoryName(targetDirectory));
            // Moves rather than copies, so the old folder is gone afterwards. Directory.Move
            // throws IOException when source and target are on different volumes.
            Directory.Move(oldMapDirectory, targetDirectory);

            return String.Empty;
        }

        /// <summary>
        /// Converts the cache format new to old.
        /// </summary>
        /// <param name="rootDirectory">The root directory.</param>
        /// <param name="tileSourceEn">The tile source en.</param>
        /// <returns></returns>
        public static string ConvertCacheFormatNewToOld(string rootDirectory, TileSourceEnum tileSourceEn)
        {
            string oldMapDirectory = GetOldTilesDirectory(rootDirectory, tileSourceEn);
            // The reverse direction checks the target first, so an existing old folder is reported
            // before a missing new one.
            if (Directory.Exists(oldMapDirectory))
            {
                return "Target directory already exists.";
            }

            MapOptions mapOption = new MapOptions();
            mapOption.TileSource = tileSourceEn;
            mapOption.RootCacheDirectory = rootDirectory;

            string sourceDirectory = mapOption.FullCacheDirectory;

            if (!Directory.Exists(sourceDirectory))
            {
                return "Source directory not exists.";
            }

            // The parent of the old path must exist before the move.
            Directory.CreateDirectory(Path.GetDirectoryName(oldMapDirectory));
            Directory.Move(sourceDirectory, oldMapDirectory);

            return String.Empty;
        }

        /// <summary>
        /// Copies the old map directory.
        /// </summary>
        /// <param name="rootDirectory">The root directory.</param>
        /// <param name="tileSourceEn">The tile source en.</param>
        /// <returns></returns>
        public static string CopyOldMapDirectory(string rootDirectory, TileSourceEnum tileSourceEn)
        {
            // Copying leaves the source in place. The destination may already exist and gets
            // merged into.
            string sourceDirectory = GetOldTilesDirectory(rootDirectory, tileSourceEn);
            if (!Directory.Exists(sourceDirectory))
            {
                return "Source directory not exists.";
            }

            MapOptions mapOption = new MapOptions();
            mapOption.TileSource = tileSourceEn;
            mapOption.RootCacheDirectory = rootDirectory;

            string destDirectory = mapOption.FullCacheDirectory;

            Path.GetDirectoryName(destDirectory);

            // Copy failures throw rather than producing a message string, so a return value here
            // means the copy finished.
            DirectoryCopy(sourceDirectory, destDirectory, true);
            return String.Empty;

        }

        /// <summary>
        /// Recursively copies files, descending as deep as the source tree goes.
        /// </summary>
        private static void DirectoryCopy(string sourceDirName, string destDirName, bool copySubDirs)
        {
            DirectoryInfo dir = new DirectoryInfo(sourceDirName);
            DirectoryInfo[] dirs = dir.GetDirectories();

            if (!dir.Exists)
            {
                throw new DirectoryNotFoundException("Source directory does not exist or could not be found: " + sourceDirName);
            }

            // If the destination directory don't exist, create it.
            if (!Directory.Exists(destDirName))
            {
                Directory.CreateDirectory(destDirName);
            }

            // Get the file contents of the directory to copy.
            FileInfo[] files = dir.GetFiles();
            foreach (FileInfo file in files)
            {                
                // Create the path to the new copy of the file.
                string temppath = Path.Combine(destDirName, file.Name);            

                // Copy the file.
                if (!File.Exists(temppath))
                {
                    file.CopyTo(temppath, false);
                }
            }

            // If copySubDirs is true, copy the subdirectories.
            if (copySubDirs)
            {

                foreach (DirectoryInfo subdir in dirs)
                {
                    // Create the subdirectory.
                    string temppath = Path.Combine(destDirName, subdir.Name);

                    // Copy the subdirectories.
                    DirectoryCopy(subdir.FullName, temppath, copySubDirs);
                }
            }
        }

        /// <summary>
        /// Gets the old tiles directory.
        /// </summary>
        /// <param name="rootDirectory">The root directory.</param>
        /// <param name="tileSourceEn">The tile source en.</param>
        /// <returns></returns>
        public static string GetOldTilesDirectory(string rootDirectory, TileSourceEnum tileSourceEn)
        {
            return string.Empty;
        }
    }
}
