/*
 * Wraps the native STDFU library so a device in DFU mode can be driven as a SwiftConnector. Open
 * gets a native handle from the HID system path and sizes blocks from the device descriptor, Send
 * downloads a buffer as a numbered block, ReadBlock uploads one, and Close releases the handle.
 * Every transfer first polls and clears the status until the device reports idle, and a download
 * can poll again afterwards. DeviceHandle is shared by reference with Stm32DfuClient, which calls
 * the native functions on it directly, so it is usable only between a successful Open and Close.
 */
using System;
using System.Runtime.InteropServices;
using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;

namespace GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.Dfu
    {
    internal class StDfuConnector : SwiftConnector
        {
        /// <summary>
        /// Each import returns a status code that callers cast to StDfuErrorCodes and compare with
        /// NoError; after Open fills the handle through out, every later call takes it by ref.
        /// </summary>
        [DllImport("STDFU.dll", EntryPoint = "STDFU_Open", CharSet = CharSet.Ansi)]
        public static extern uint STDFU_Open(
            [MarshalAs(UnmanagedType.LPStr)] string szDevicePath, out IntPtr hDevice);

        [DllImport("STDFU.dll", EntryPoint = "STDFU_SelectCurrentConfiguration", CharSet = CharSet.Ansi)]
        public static extern uint STDFU_SelectCurrentConfiguration(
            ref IntPtr hDevice, uint configIndex, uint interfaceIndex, uint alternateSetIndex);

        /// <summary>
        /// Fields are named and ordered as in the USB device descriptor; Open reads only bcdDevice
        /// from it.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct UsbDeviceDescriptor
            {
#pragma warning disable 169
            public byte bLength;
            public byte bDescriptorType;
            public ushort bcdUSB;
            public byte bDeviceClass;
            public byte bDeviceSubClass;
            public byte bDeviceProtocol;
            public byte bMaxPacketSize0;
            public ushort idVendor;
            public ushort idProduct;
            public ushort bcdDevice;
            public byte iManufacturer;
            public byte iProduct;
            public byte iSerialNumber;
            public byte bNumConfigurations;
#pragma warning restore 169
            }

        [DllImport("STDFU.dll", EntryPoint = "STDFU_GetDeviceDescriptor", CharSet = CharSet.Auto)]
        public static extern uint STDFU_GetDeviceDescriptor(ref IntPtr handle,
            ref UsbDeviceDescriptor descriptor);

        /// <summary>
        /// Fields follow the DFU functional descriptor, which STDFU_GetDFUDescriptor fills along
        /// with the interface number and alternate count.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct DfuFunctionalDescriptor
            {
#pragma warning disable 169
            public byte bLength;
            public byte bDescriptorType;
            public byte bmAttributes;
            public ushort wDetachTimeOut;
            public ushort wTransfertSize;
            public ushort bcdDFUVersion;
#pragma warning restore 169
            }

        /// <summary>
        /// Fields follow the USB interface descriptor returned for a given configuration, interface
        /// and alternate index.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct UsbInterfaceDescriptor
            {
#pragma warning disable 169
            public byte bLength;
            public byte bDescriptorType;
            public byte bInterfaceNumber;
            public byte bAlternateSetting;
            public byte bNumEndpoints;
            public byte bInterfaceClass;
            public byte bInterfaceSubClass;
            public byte bInterfaceProtocol;
            public byte iInterface;
#pragma warning restore 169
            }

        [DllImport("STDFU.dll", EntryPoint = "STDFU_GetDFUDescriptor", CharSet = CharSet.Auto)]
        public static extern uint STDFU_GetDFUDescriptor(ref IntPtr handle,
            ref uint dfuInterfaceNum, ref uint nbOfAlternates,
            ref DfuFunctionalDescriptor dfuDescriptor);

        [DllImport("STDFU.dll", EntryPoint = "STDFU_GetInterfaceDescriptor", CharSet = CharSet.Auto)]
        public static extern uint STDFU_GetInterfaceDescriptor(ref IntPtr handle,
            uint configIndex, uint interfaceIndex, uint alternateIndex, ref UsbInterfaceDescriptor usbDescriptor);

        /// <summary>
        /// stringBuffer points to unmanaged memory the caller allocates, and bufferSize tells the
        /// native side how large it is.
        /// </summary>
        [DllImport("STDFU.dll", EntryPoint = "STDFU_GetStringDescriptor", CharSet = CharSet.Auto)]
        public static extern uint STDFU_GetStringDescriptor(ref IntPtr handle,
            uint index, IntPtr stringBuffer, uint bufferSize);

        #region [Ckdefines]
        //代码状态 
        internal const int STDFU_ERROR_OFFSET = 305397760; //0x12340000
        #endregion

        #region [Methods]
        //用于Dfu的底层函数
        [DllImport("STDFU.dll", EntryPoint = "STDFU_Dnload", CharSet = CharSet.Ansi)]
        public static extern uint STDFU_Dnload(ref IntPtr hDevice,
                                               [MarshalAs(UnmanagedType.LPArray)] byte[] pBuffer,
                                               uint nBytes,
                                               ushort nBlocks);

        /// <summary>
        /// ReadBlock passes the block number it wants as nBlocks and its whole buffer length as
        /// nBytes.
        /// </summary>
        [DllImport("STDFU.dll", EntryPoint = "STDFU_Upload", CharSet = CharSet.Ansi)]
        public static extern uint STDFU_Upload(ref IntPtr hDevice,
                                               [MarshalAs(UnmanagedType.LPArray)] byte[] pBuffer,
                                               uint nBytes,
                                               ushort nBlocks);

        // This struct is used to receive a DFU_GETSTATUS request's response
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct DfuStatus
            {
            #pragma warning disable 649         //字段未分配给，也未能赋值
            #pragma warning disable 169
            /// <summary>
            /// Layout is the six-byte DFU_GETSTATUS reply: one status byte, three poll-timeout
            /// bytes held inline by ByValArray, then the state and a string index.
            /// </summary>
            public byte bStatus;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public byte[] bwPollTimeout;
            /// <summary>
            /// WaitDeviceReady compares this value with STATE_DFU_IDLE.
            /// </summary>
            public byte bState;
            public byte iString;
            #pragma warning restore 169
            #pragma warning restore 649
            }

        /// <summary>
        /// The native symbol is spelled STDFU_Getstatus, so EntryPoint must stay as written even
        /// though the managed name differs.
        /// </summary>
        [DllImport("STDFU.dll", EntryPoint = "STDFU_Getstatus", CharSet = CharSet.Ansi)]
        public static extern uint STDFU_GetStatus(ref IntPtr hDevice, ref DfuStatus dfuStatus);

        [DllImport("STDFU.dll", EntryPoint = "STDFU_Clrstatus", CharSet = CharSet.Ansi)]
        public static extern uint STDFU_ClrStatus(ref IntPtr hDevice);

        [DllImport("STDFU.dll", EntryPoint = "STDFU_Close", CharSet = CharSet.Ansi)]
        public static extern uint STDFU_Close(ref IntPtr hDevice);
        #endregion

        /// <summary>
        /// Handle device
        /// </summary>
        internal IntPtr DeviceHandle = IntPtr.Zero;

        internal StDfuConnector(SwiftHidConnection connection)
            {
            Connection = connection;
            }

        public override SwiftConnection Connection { get; }

        /// <summary>
        /// The constructor is the only place Connection is set and it takes a SwiftHidConnection,
        /// so this cast holds.
        /// </summary>
        private SwiftHidConnection Hid => (SwiftHidConnection) Connection;

        /// <summary>
        /// Set only by Open from bcdDevice, so it is 0 until an Open succeeds; ReadBlock sizes its
        /// buffer from it.
        /// </summary>
        private uint m_maxMessageSize;

        public override int MaxMessageSize => (int) m_maxMessageSize;

        /// <summary>
        /// Value of bState that WaitDeviceReady waits for.
        /// </summary>
        internal const byte STATE_DFU_IDLE = 2;

        /// <summary>
        /// Number of the first data block: Stm32DfuClient reads device information from it, and
        /// Stm32DfuUpdater writes its first chunk there as i + 2 with i = 0.
        /// </summary>
        internal const ushort FirstDataBlock = 2;

        /// <summary>
        /// Only sends to the open handle exist; addressed sends throw NotSupportedException.
        /// </summary>
        public override void SendTo(byte[] data, SwiftConnection destination)
            {
            throw new NotSupportedException();
            }

        /// <summary>
        /// Sends the whole array as block 0 and waits for idle both before and after the download,
        /// so the device is idle again when this returns.
        /// </summary>
        public override void Send(byte[] data)
            {
            WaitDeviceReady();
            var errorCode = (StDfuErrorCodes) STDFU_Dnload(ref DeviceHandle, data, (uint) data.Length, 0);

            if (StDfuErrorCodes.NoError != errorCode)
                {
                throw new SwiftDeviceIoException($"STDFU_Dnload returned {errorCode}", this);
                }

            WaitDeviceReady();
            }

        /// <summary>
        /// Used by Stm32DfuClient: length may be smaller than the array, the message chooses the
        /// block, and wait false skips the trailing idle poll, as the detach message asks.
        /// </summary>
        public void Send(byte[] data, uint length, ushort blockNumber, bool wait)
            {
            WaitDeviceReady();

            var errorCode = (StDfuErrorCodes) STDFU_Dnload(ref DeviceHandle, data, length, blockNumber);
            if (errorCode != StDfuErrorCodes.NoError)
                {
                throw new SwiftDeviceIoException($"STDFU_Dnload returned {errorCode}", this);
                }
            
            if (wait)
                {
                WaitDeviceReady();
                }
            }

        internal byte[] ReadBlock(ushort blockNumber)
            {
            WaitDeviceReady();

            // The buffer always has the full block size and is returned as is, so callers get
            // m_maxMessageSize bytes.
            var buffer = new byte[m_maxMessageSize];

            var errorCode = (StDfuErrorCodes) STDFU_Upload(ref DeviceHandle, buffer, m_maxMessageSize, blockNumber);
            if (errorCode != StDfuErrorCodes.NoError)
                {
                throw new SwiftDeviceIoException($"STDFU_Upload returned {errorCode}", this);
                }

            return buffer;
            }

        /// <summary>
        /// Loops with no timeout until DFU idle; a failing clear-status or get-status call throws
        /// SwiftDeviceIoException instead of looping.
        /// </summary>
        private void WaitDeviceReady()
            {
            var dfuStatus = new DfuStatus {bStatus = 0, bState = 0, iString = 0, bwPollTimeout = null};

            // A device that is already idle costs one status read and no clear.
            var errorCode = (StDfuErrorCodes) STDFU_GetStatus(ref DeviceHandle, ref dfuStatus);
            if (errorCode != StDfuErrorCodes.NoError)
                {
                throw new SwiftDeviceIoException($"STDFU_Getstatus returned {errorCode}", this);
                }

            while (dfuStatus.bState != STATE_DFU_IDLE)
                {
                // Each non-idle reading is answered by clear-status and a fresh read, so an error
                // state is cleared rather than reported.
                errorCode = (StDfuErrorCodes) STDFU_ClrStatus(ref DeviceHandle);
                if (errorCode != StDfuErrorCodes.NoError)
                    {
                    throw new SwiftDeviceIoException($"STDFU_Clrstatus returned {errorCode}", this);
                    }

                errorCode = (StDfuErrorCodes) STDFU_GetStatus(ref DeviceHandle, ref dfuStatus);
                if (errorCode != StDfuErrorCodes.NoError)
                    {
                    throw new SwiftDeviceIoException($"STDFU_Getstatus returned {errorCode}", this);
                    }
                }
            }

        /// <summary>
        /// Returns false only for ErrorDescriptorBuilding; other native failures and unlisted
        /// bcdDevice values throw. The state reaches Opened only after the block size is known.
        /// </summary>
        protected override bool Open()
            {
            ConnectorState = (int)ConnectorStates.Connecting;
            // The system path is upper-cased before STDFU_Open, which writes the handle straight
            // into DeviceHandle.
            var errorCode = (StDfuErrorCodes)STDFU_Open(Hid.HidSysPath.ToUpper(), out DeviceHandle);

            if (StDfuErrorCodes.NoError != errorCode)
                {
                if (StDfuErrorCodes.ErrorDescriptorBuilding == errorCode)
                    {
                    return false;
                    }

                throw new SwiftDeviceConnectionException(this, SwiftConnectionErrorCodes.Unknown, $"STDFU_Open failed {errorCode}");
                }

            var deviceDescriptor = new UsbDeviceDescriptor();

            // A failure after STDFU_Open leaves DeviceHandle set, and Close still closes it
            // because it checks only for a non-zero handle.
            errorCode = (StDfuErrorCodes)STDFU_GetDeviceDescriptor(ref DeviceHandle, ref deviceDescriptor);
            if (StDfuErrorCodes.NoError != errorCode)
                {
                throw new SwiftDeviceConnectionException(this, SwiftConnectionErrorCodes.Unknown, $"STDFU_GetDeviceDescriptor failed {errorCode}");
                }

            // bcdDevice picks the block size; for example 0x0200 gives 0x400 = 1024 bytes and
            // 0x2200 gives 0x800 = 2048. Any other value throws with the value in hex, so an
            // unlisted value needs a case here before the device can be opened.
            switch (deviceDescriptor.bcdDevice)
                {
                case 0x011A:
                case 0x0200:
                    m_maxMessageSize = 0x400;
                    break;

                case 0x2100:
                    m_maxMessageSize = 0x800;
                    break;

                case 0x2200:
                    m_maxMessageSize = 0x800;
                    break;

                default: 
                    throw new SwiftDeviceConnectionException(this, SwiftConnectionErrorCodes.Unknown, $"Unsupported boot loader version={deviceDescriptor.bcdDevice:X4}");
                }

            ConnectorState = (int)ConnectorStates.Opened;

            return true;
            }

        /// <summary>
        /// Closes the native handle that Open got, then clears the state and the handle.
        /// </summary>
        protected override void Close(CloseReason closeReason)
            {
            // The handle is zeroed afterwards, so a second Close makes no native call.
            if (DeviceHandle != IntPtr.Zero)
                STDFU_Close(ref DeviceHandle);
            ConnectorState = (int)ConnectorStates.Closed;
            DeviceHandle = IntPtr.Zero;
            }
        }
    }
