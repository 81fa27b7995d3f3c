/*
 * Byte flags for GPRS messages; Ack is an alias for the same 0x01 bit.
 */
using System;

namespace GALVETIX.Swift.Messages.Swift.GPRS
{
    [System.Flags]
    public enum GPRSFlags : byte
    {
        None = 0x00,
        Acknolegement = 0x01,
        Ack = Acknolegement,
    }
}
