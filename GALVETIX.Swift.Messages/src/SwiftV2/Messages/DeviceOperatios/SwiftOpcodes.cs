/*
 * Single-byte opcodes for SwiftV2 device operations, grouped as follows: geo configuration,
 * external memory and user data, clock, mode switches, emulation, device info and configuration,
 * the Swift file store, firmware update, and history and audio retrieval. Names and values map
 * one-to-one with a single exception: Tr001Emulation is an alias of EmulationGpsPoint (0x0D), so
 * converting 0x0D back to a name may give either one.
 */
namespace GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios
{
    public enum SwiftOpcodes : byte
    {
        Error = 0x00,
        UnlockDevice = 0x10,
        EraseGeoCfg = 0x11,
        WriteGeoCfg = 0x12,
        ExecuteGeoCfg = 0x13,
        /// <summary>
        /// By value, 0x95 follows the firmware codes 0x91 to 0x94, not the geo codes it is listed
        /// beside.
        /// </summary>
        WriteElConfiguration = 0x95, // 149

        ExternalEvent = 0x14,

        //NV MEM
        Erase64KSectorMemory = 0x20,
        ReadExternalMemory = 0x21,
        WriteExternalMemory = 0x22,
        EraseUserDataSector = 0x23,
        ReadUserData = 0x24,
        WriteUserData = 0x25,
        ReadLogFile = 0x30,
        PostEraseExternalMemory = 0x26,

        //SD Contoller 
        FormatSdCard = 0XAF,

        //RTC Control
        SetDateTime = 0x2E,
        GetDateTime = 0x2D,
        
        SystemReset = 0x2F,
        NaviaBootModeOn = 0x44,
        NaviaTransferModeOn = 0x45,
        GsmTransferModeOn = 0x46,
        //Tests 
        EmulationModeOn = 0x70,
        /// <summary>
        /// 0x0D is the only nonzero opcode below 0x10.
        /// </summary>
        EmulationGpsPoint = 0x0D,

        /// <summary>
        /// The emulated GPS point as the TR001 tracker takes it.
        /// </summary>
        Tr001Emulation = EmulationGpsPoint,
        
        //Infos
        ReadOrWriteDeviceInfo = 0x71,
        ReadConfiguration = 0x72,
        WriteConfiguration = 0x73,
        
        // SWIFT FS
        SwiftFsList = 0xA1,
        SwiftFsStore = 0xA2,
        SwiftFsRetrive = 0xA3,
        SwiftFsDelete = 0xA4,
        
        //Firmware store SPI
        WriteFirmwareToBuffer = 0x91,
        UpdateBootLoader = 0x92,
        UpdateFirmwareFromBuffer = 0x93,
        WriteExtSizeFirmware = 0x94,
        
        // 16 MBytes external memory 
        PlayAudioFile =                 0xB0,
        GetKeyReport =                  0xD0,

        TransportEchoTest = 0xDD,

        /// <summary>
        /// GetHistoryByTick through GetHistory fill 0xFA to 0xFF, the top of the byte range.
        /// </summary>
        GetHistoryByTick = 0xFA,
        GetAudioFile = 0xFB,
        GetAudioHeaders = 0xFC,
        GetDeviceSessions = 0xFD,
        GetHistoryWithSpeed = 0xFE,
        GetHistory = 0xFF
        
    }
}
