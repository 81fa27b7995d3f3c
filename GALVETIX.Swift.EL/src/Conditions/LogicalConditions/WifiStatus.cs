/*
 * Byte states of the Wi-Fi link; Off is 0, the default value.
 */
using GALVETIX.Swift.EL.Properties;
using GALVETIX.Swift.EL.Attributes;

namespace GALVETIX.Swift.EL.Conditions.LogicalConditions
{
    public enum WifiStatus : byte
    {

        Off = 0x00,
        Connecting = 0x01,
        Connected = 0x02,
    }
}
