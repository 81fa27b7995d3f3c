/*
 * Common contract for device log readers: copy logs into a local directory, clear them on the
 * device, and dispose.
 */
using System;

namespace GALVETIX.Swift.DeviceConnectors.Commands.Logging
{
    public abstract class SwiftLoggingBase : IDisposable
    {
        public abstract void GetLogFiles(string targetDirectory, SwiftIterationsProgress progress);

        public abstract void ClearLogFiles();

        public abstract void Dispose();
    }
}
