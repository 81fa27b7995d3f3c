/*
 * Error codes of an STM DFU driver layer as uint values. Every code shares the high word 0x1234,
 * and the low word counts up from 0x0000 to 0x000F.
 */
namespace GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.Dfu
{
    internal enum StDfuErrorCodes : uint
    {
        /// <summary>
        /// NoError is 0x12340000, not zero, so a success check must compare against this member
        /// rather than 0.
        /// </summary>
        NoError                         = 0x12340000u,
        Memory                          = 0x12340001u,
        BadParameter                    = 0x12340002u,
        NotImplemented                  = 0x12340003u,
        EnumFinished                    = 0x12340004u,
        OpenDriverError                 = 0x12340005u,
        ErrorDescriptorBuilding         = 0x12340006u,
        PipeCreationError               = 0x12340007u,
        PipeResetError                  = 0x12340008u,
        PipeAbortError                  = 0x12340009u,
        StringDescriptorError           = 0x1234000Au,
        DriverIsClosed                  = 0x1234000Bu,
        VendorRqPb                      = 0x1234000Cu,
        ErrorWhileReading               = 0x1234000Du,
        ErrorBeforeReading              = 0x1234000Eu,
        ErrorWhileWriting               = 0x1234000Fu
    }
}
