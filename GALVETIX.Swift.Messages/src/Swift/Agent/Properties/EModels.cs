/*
 * Byte codes for device models, in two separate ranges: 1 to 11 and 0x21 to 0x26. The codes 0x21
 * to 0x25 match the Swift device codes in enmDevices.
 */
namespace GALVETIX.Swift.Messages.Swift.Agent.Properties
{
    public enum EModels : byte
    {
        FS1000_DATATRBO = 1,
        FS3000_DATATRBO = 2,
        FS1000_GENERIC = 3,
        FS2000_PBx80 = 4,
        FS1000_RALNENEX = 5,
        FS1000_232oIP = 6,
        FS2000_PBx60 = 7,
        FS1000_GENERIC256 = 8,
        FS2000_PBx40 = 9,
        FS_5000 = 10,
        SOVA = 11,

        SwiftOB = 0x21,
        SwiftAgent = 0x22,
        SwiftIndoorBeacon = 0x23,
        Swift6 = 0x24,
        SwiftTracker = 0x25,

        SwiftAnalogAgent = 0x26,
    }
}
