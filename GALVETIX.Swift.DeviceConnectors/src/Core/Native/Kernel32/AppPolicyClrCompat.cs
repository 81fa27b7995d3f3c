/*
 * Mirrors the Windows AppPolicyClrCompat values, which tell the process kind: classic desktop,
 * universal, packaged desktop or other.
 */
namespace GALVETIX.Swift.DeviceConnectors.Core.Native.Kernel32
{
    internal enum AppPolicyClrCompat
    {
        Others                  = 0,
        ClassicDesktop          = 1,
        Universal               = 2,
        PackagedDesktop         = 3
    }
}
