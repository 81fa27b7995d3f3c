/*
 * Byte-backed enum with three modes: reading configuration, writing configuration, or reading
 * external memory.
 */
namespace GALVETIX.Swift.CPS.Views
{
    public enum ChooseDeviceWindowMode : byte
    {
        ReadConfiguration = 0,
        WriteConfiguration,
        ReadExternalMemory
    }
}
