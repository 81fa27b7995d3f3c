/*
 * Byte volume choices for a tone, 0 to 3; CurrentVolume is 0 and the default.
 */
namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.Ergonomic
{
    public enum ToneControlVolumes : byte
    {
        CurrentVolume = 0x00,
        VoiceVolume = 0x01,
        MaxVolume = 0x02,
        EscalateVolume = 0x03
    }
}
