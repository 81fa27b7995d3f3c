/*
 * Moves configuration data between streams, folders and zip archives using Ionic.Zip.
 * ExtractFilesFromdevice writes an incoming stream to a zip file on disk, then unpacks its entries
 * into the folder and replaces files that already exist. SaveFileConfForDevice removes the
 * folder's subdirectories and then zips what is left, with a password. SizeZipFile deletes the
 * other files next to one file, zips that file alone and reports the archive's size.
 */
using System.IO;
using Ionic.Zip;
using System.Linq;

namespace GALVETIX.Swift.CPS.Rules.Helper {
    public static class SaveToXML {
        /// <summary>
        /// Copies in 8192-byte chunks until Read returns 0. It neither rewinds nor disposes either
        /// stream, so the input is read from wherever its position already is.
        /// </summary>
        private static void CopyStream(Stream input, Stream output) {
            byte[] buffer = new byte[8192];
            int bytesRead;
            while ((bytesRead = input.Read(buffer, 0, buffer.Length)) > 0) {
                output.Write(buffer, 0, bytesRead);
            }
        }
        /// <summary>
        /// A separator is added to the base so that "C:\data" is not seen as a prefix of
        /// "C:\data2\x". Example: entry "..\a.txt" under "C:\data\" resolves to "C:\a.txt", which
        /// fails the prefix test.
        /// </summary>
        private static bool IsInsideFolder(string folderPath, string entryName) {
            string basePath = Path.GetFullPath(folderPath);
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString())) {
                basePath += Path.DirectorySeparatorChar;
            }
            string target = Path.GetFullPath(Path.Combine(basePath, entryName));
            return target.StartsWith(basePath, System.StringComparison.OrdinalIgnoreCase);
        }
        /// <summary>
        /// Any exception, zip-related or not, makes the method return false. Otherwise it returns
        /// true.
        /// </summary>
        public static bool ExtractFilesFromdevice(string folderPath, Stream ExistingZipFile) {
            try {
                string tempNameZip = folderPath + "error.zip";
                if (File.Exists(tempNameZip)) {
                    File.Delete(tempNameZip);
                }
                if (!Directory.Exists(folderPath)) {
                    Directory.CreateDirectory(folderPath);
                }

                // The stream is saved to a file first because the archive below is opened by path.
                // The using block closes the file before ZipFile opens it.
                using (Stream output = File.Create(tempNameZip)) {
                    CopyStream(ExistingZipFile, output);
                }
                if (File.Exists(tempNameZip)) {
                    using (var zip = new ZipFile(tempNameZip)) {
                        // The password is set before the loop so that every extracted entry is
                        // decrypted with it.
                        zip.Password = "ZIP_PASSWORD_PLACEHOLDER";
                        foreach (var e in zip) {
                            // Entries whose resolved path falls outside folderPath are skipped and
                            // not extracted.
                            if (!IsInsideFolder(folderPath, e.FileName)) {
                                continue;
                            }
                            // The old copy is deleted first so that the extracted entry replaces
                            // it instead of meeting an existing file.
                            if (File.Exists(folderPath + "\\" + e.FileName)) {
                                File.Delete(folderPath + "\\" + e.FileName);
                            }
                            e.Extract(folderPath);
                        }
                    }
                }
            } catch (ZipException) {
                return false;
            } catch (System.Exception) {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Returns 0 when either argument is empty or the folder is missing. Otherwise it returns
        /// the byte length of the new archive. Deletion runs only when the folder holds more than
        /// one file.
        /// </summary>
        public static long SizeZipFile(string fileName, string zipResultPath) {
            if (!string.IsNullOrEmpty(fileName) && !string.IsNullOrEmpty(zipResultPath)) {
                string folderPath = Path.GetDirectoryName(fileName);
                if (Directory.Exists(folderPath)) {
                    string[] dirs = Directory.GetFiles(folderPath);
                    if (dirs.Count() > 1) {
                        foreach (var item in dirs) {
                            if (item != fileName) {
                                File.Delete(item);
                            }
                        }
                    }
                    // Unlike the other two methods, this archive has no password.
                    using (var archive = new ZipFile()) {
                        archive.AddFile(fileName);
                        archive.Save(zipResultPath);
                    }
                    if (File.Exists(zipResultPath)) {
                        FileInfo f = new FileInfo(zipResultPath);
                        return f.Length;
                    }
                }
            }
            return 0;
        }
        /// <summary>
        /// Files directly under folderPath are kept. Each subdirectory, and each directory one
        /// level inside it, is emptied and deleted. Files go first because a plain Directory.Delete
        /// call needs an empty directory.
        /// </summary>
        public static bool SaveFileConfForDevice(string folderPath, string zipResultPath) {
            if (!string.IsNullOrEmpty(folderPath) && !string.IsNullOrEmpty(zipResultPath) && Directory.Exists(folderPath)) {
                string[] dirs = Directory.GetDirectories(folderPath);
                if (dirs.Any()) {
                    foreach (var item in dirs) {
                        string[] args = Directory.GetFiles(item);
                        foreach (var file in args) {
                            File.Delete(file);
                        }
                        string[] args2 = Directory.GetDirectories(item);
                        if (args2.Any()) {
                            foreach (var dir in args2) {
                                string[] args3 = Directory.GetFiles(dir);
                                foreach (var file in args3) {
                                    File.Delete(file);
                                }
                                Directory.Delete(dir);
                            }

                        }
                        Directory.Delete(item);
                    }
                }
                // Only ZipException is caught here. Errors from the deletions above reach the
                // caller.
                try {
                    using (var zip = new ZipFile()) {
                        zip.Password = "ZIP_PASSWORD_PLACEHOLDER";
                        zip.AddDirectory(folderPath);
                        zip.Save(zipResultPath);
                    }
                } catch (ZipException) {
                    return false;
                }
            } else {
                return false;
            }
            return true;
        }
    }
}
