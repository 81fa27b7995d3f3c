/*
 * Maps a radio id to an IPv4 address 12.x.y.z that holds the id's low 24 bits big-endian, and maps
 * such an address back to the id.
 */
using System;
using System.Net;

namespace GALVETIX.Swift.Messages.Swift.GPRS
{
    static class GprsParser
    {
        public static IPAddress GetAddressByRadioId(Int32 radioId)
        {
            return ( new IPAddress(new Byte[] {12, (Byte)((radioId>>16)&0xFF), (Byte)((radioId>>8)&0xFF), (Byte)(radioId&0xFF)}) );
        }

        public static Int32 GetRadioIdByAddress(IPAddress address)
        {
            var radioId = 0;
            var bytes = address.GetAddressBytes();
            for (Int32 i = 1; i < 4; i++)
            {
                radioId <<= 8;
                radioId |= bytes[i];
            }
            return radioId;
        }
    }
}
