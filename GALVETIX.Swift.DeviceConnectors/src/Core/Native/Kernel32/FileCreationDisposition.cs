/*
 * CreateFile dispositions: OpenExisting fails when the target is absent, while OpenAlways creates
 * it.
 */
namespace GALVETIX.Swift.DeviceConnectors.Core.Native.Kernel32
{
    internal enum FileCreationDisposition
    {
        OpenExisting = 3,
        OpenAlways = 4,
    }
}
