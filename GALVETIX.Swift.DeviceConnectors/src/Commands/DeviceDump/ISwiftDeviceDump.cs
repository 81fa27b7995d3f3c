/*
 * Contract for dumping device memory to a destination path with progress reporting; disposable.
 */
using System;

namespace GALVETIX.Swift.DeviceConnectors.Commands.DeviceDump
{
    public interface ISwiftDeviceDump : IDisposable
    {
         void MemoryDump(string destinationPath, SwiftIterationsProgress progress);
    }
}
