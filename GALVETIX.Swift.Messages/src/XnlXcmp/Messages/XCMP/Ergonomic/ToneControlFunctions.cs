namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.Ergonomic
{
    /// <summary>
    /// Tone control function byte. Stop is 0, so a zeroed field means Stop.
    /// </summary>
    public enum ToneControlFunctions : byte
    {
        Stop = 0x00,
        Start = 0x01,
        Disable = 0x02,
        Enable = 0x03
    }
}
