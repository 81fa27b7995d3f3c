/*
 * CreateFile flags and attributes as one int flag set. The low values are file attributes, and the
 * bits from 0x01000000 upward are open-behaviour flags. Members are combined with bitwise OR into
 * the single argument.
 */
using System;

namespace GALVETIX.Swift.DeviceConnectors.Core.Native.Kernel32
{
    [Flags]
    internal enum FileFlagsAndAttributes
    {
        AttributeReadonly               = 0x00000001,
        AttributeHidden                 = 0x00000002,
        AttributeSystem                 = 0x00000004,
        AttributeDirectory              = 0x00000010,
        AttributeArchive                = 0x00000020,
        AttributeNormal                 = 0x00000080,
        AttributeTemporary              = 0x00000100,
        AttributeCompressed             = 0x00000800,
        AttributeOffline                = 0x00001000,

        /// <summary>
        /// 0x80000000 exceeds the int range, so the unchecked cast stores the negative int with
        /// that same bit pattern.
        /// </summary>
        FlagWriteThrough                = unchecked((int)0x80000000),
        FlagOverlapped                  = 0x40000000,
        FlagNoBuffering                 = 0x20000000,
        FlagRandomAccess                = 0x10000000,
        FlagSequentialScan              = 0x08000000,
        FlagDeleteOnClose               = 0x04000000,
        FlagBackupSemantics             = 0x02000000,
        FlagPosixSemantics              = 0x01000000
    }

}
