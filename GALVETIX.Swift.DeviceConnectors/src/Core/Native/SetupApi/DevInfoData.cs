/*
 * Mirrors the SetupAPI SP_DEVINFO_DATA structure; cbSize must be set to the structure's marshalled
 * size before it is passed to setup calls.
 */
using System;
using System.Runtime.InteropServices;

namespace GALVETIX.Swift.DeviceConnectors.Core.Native.SetupApi
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public struct DevInfoData
    {
       public uint  cbSize;
       public Guid ClassGuid;
       public uint  DevInst;
       public IntPtr Reserved;
   
    }
}
