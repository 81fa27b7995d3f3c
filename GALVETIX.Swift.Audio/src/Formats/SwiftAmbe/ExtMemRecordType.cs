/*
 * Kinds of record and AMBE frame-bit markers in external-memory storage.
 */
namespace GALVETIX.Swift.Audio.Formats.SwiftAmbe
{
    public enum ExtMemRecordType : byte
    {
        ExtMemSessionFrameRecord = 1,
        ExtMemAudioSession = 2,
        ExtMemAmbeFrame0Bit = 0,
        ExtMemAmbeFrame1Bit = 0x80
    }
}
