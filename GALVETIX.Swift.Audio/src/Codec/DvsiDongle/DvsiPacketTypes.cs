/*
 * Kinds of packet exchanged with the dongle: control, decode, encode.
 */
namespace GALVETIX.Swift.Audio.Codec.DvsiDongle
{
    public enum DvsiPacketTypes : byte
    {
        PktTypeControl = 0x00,
        PktTypeDecode = 0x01,
        PktTypeEncode = 0x02
    }
}
