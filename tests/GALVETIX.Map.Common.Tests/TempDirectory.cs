using System;
using System.IO;

namespace GALVETIX.Map.Common.Tests
{
    internal sealed class TempDirectory : IDisposable
    {
        public TempDirectory()
        {
            // A fresh name per instance keeps test classes running in parallel out of each other's
            // folders.
            Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "MapCommonTests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path);
        }

        public string Path { get; private set; }

        public void Dispose()
        {
            try
            {
                Directory.Delete(Path, true);
            }
            catch (IOException)
            {
            }
        }
    }
}
