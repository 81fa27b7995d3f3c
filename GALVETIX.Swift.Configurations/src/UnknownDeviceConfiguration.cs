using System.IO;

namespace GALVETIX.Swift.Configurations
{
    /// <summary>
    /// Configuration of a device, or a codeplug version, that has no settings model: it keeps the
    /// device information only, and its settings block is empty.
    /// </summary>
    public class UnknownDeviceConfiguration : DeviceConfiguration
    {
        public override void RenderSettings(Stream stream)
        {
        }
    }
}
