/*
 * Exposes a read-only string key for the implementing types.
 */
namespace GALVETIX.Swift.DeviceConnectors.SystemInterfaces
{
    public interface IKeyString
    {
        string KeyString { get; }
    }
}
