/*
 * Ushort block indexes; both set the 0x8000 bit, which no FieldIndexes value does.
 */
namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.PersonalityAccess
{
    public enum BlockIndexes : ushort
    {
        ZoneNumber = 0x8001,
        ChannelNumber = 0x8002
    }
}
