namespace GALVETIX.Swift.EL.Enums
{
    /// <summary>
    /// Opcodes of the position messages a region builds for the radio and the serial port. No file
    /// gives their values; they are numbered in the order the callers use them.
    /// </summary>
    public enum SwiftElFuncEnums : byte
    {
        GPS_RESP = 0x01,
        CI_REQ = 0x02
    }
}
