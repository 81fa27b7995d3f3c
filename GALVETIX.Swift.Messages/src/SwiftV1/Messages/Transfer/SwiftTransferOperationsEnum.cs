namespace GALVETIX.Swift.Messages.SwiftV1.Messages.Transfer
{
    /// <summary>
    /// Operation codes for transfer requests; Write and Erase are described as dropping the USB
    /// link afterward.
    /// </summary>
    public enum SwiftTransferOperations : byte
    {
        //Hard Reset receiver device in bootloader mode
        BootLoader = 0,

        //Reads the device configuration
        Read = 1,

        //Write a new configuration to the device, and disconnect the USB
        Write = 2,

        //Erase device configuration, and disconnect the USB
        Erase = 3,

        //Check configuration crc, and if the configuration is valid software reset
        Reset = 4,

        //Reply
        Reply = 5
    }

    /// <summary>
    /// Reply codes are a separate numbering from request operations; 255 marks an error.
    /// </summary>
    public enum SwiftTransferOperationReplys : byte
    {
        Read = 1,       // Request read config
        Write = 2,      // Request write config
        FwOpenWrite = 3,// Request firmware update.
        FwWrite = 4,    // Request firmware update.
        FwCloseWrite = 5,// Request firmware completed.
        Error = 255     // Error
    }

    /// <summary>
    /// Only Successful is ever assigned by the reply classes here; zero is also the default.
    /// </summary>
    public enum SwiftTransferOperationsResult : byte
    {
        Successful = 0,
        Error_CRC = 1,
        Error_FileStructureCorrupt = 2,
        Error_OutOfFiles = 3,
        Error_CannotOpenFile = 4,
        Error_ReadFile = 5,
        Error_WriteFile = 6,
        Error_CallSubroutine = 7,
        Error_Timeout = 8,
        Error_TryAgainLater = 9,
        Error_Disconnected = 10,
        Error_Disabled = 11
    }
}
