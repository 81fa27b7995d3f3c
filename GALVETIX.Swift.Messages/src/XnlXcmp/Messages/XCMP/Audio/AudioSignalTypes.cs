/*
 * A single-byte code that tells analog (0) from digital (1) signals.
 */
namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.Audio
{
    public enum AudioSignalTypes : byte
    {
        SIG_TYPE_ANALOG = 0,
        SIG_TYPE_DIGITAL = 1
    }
}
