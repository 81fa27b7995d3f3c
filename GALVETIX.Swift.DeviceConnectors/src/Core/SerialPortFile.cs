/*
 * Opens a Windows serial port through Kernel32 for overlapped I/O, configures it, and runs a
 * background thread that delivers incoming bytes through DataReceived. The constructor sets
 * everything up in a fixed order: it opens the handle, sizes the driver queues, reads the port
 * properties, programs the device control block through InitializeDcb and the DcbFlags bit
 * helpers, derives read timeouts from the baud rate, purges the queues, sets the event mask, and
 * only then wraps the handle in a FileStream and starts RxThread. Write sends through the same
 * FileStream the reader uses, and Dispose (also reached through Close) tears down the stream and
 * handle once.
 */
using System;
using System.IO;
using System.IO.Ports;
using GALVETIX.Swift.DeviceConnectors.Core.Native.Kernel32;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using Microsoft.Win32.SafeHandles;
using Kernel32Dll = GALVETIX.Swift.DeviceConnectors.Core.Native.Kernel32.Kernel32Dll;

namespace GALVETIX.Swift.DeviceConnectors.Core
{
    public class SerialPortFile : IDisposable
    {
        /// <summary>
        /// Used both as the driver's Rx and Tx queue size and as the largest chunk Write accepts
        /// and RxThread gathers.
        /// </summary>
        public const int BufferSize = 1024;
        /// <summary>
        /// Each value is the bit position of that field inside the DCB Flags word, so SetDcbFlag
        /// and GetDcbFlag shift by the enum value itself; DtrControl and RtsControl are two bits
        /// wide, which is why the next fields are pinned to 6 and 14.
        /// </summary>
        public enum DcbFlags
        {
            Binary,
            // binary mode, no EOF check
            Parity,
            // enable parity checking
            OutxCtsFlow,
            // CTS output flow control
            OutxDsrFlow,
            // DSR output flow control
            DtrControl, // DTR flow control type
                        //2 bits

            DsrSensitivity = 6,
            // DSR sensitivity
            TxContinueOnXoff, // XOFF continues Tx
            OutX, // XON/XOFF out flow control
            InX, // XON/XOFF in flow control
            Errorchar, // enable error replacement
            Null, // enable null stripping
            RtsControl,
            //2 bit
            AbortOnoError = 14,

            /// <summary>
            /// Treated as a 17-bit field covering bits 15 to 31 of the flags word.
            /// </summary>
            Dummy2 = 15
        }

        /// <summary>
        /// Raised from RxThread, not from the thread that built the object.
        /// </summary>
        public delegate void DataRecievedEventHandler(object sender, byte[] args);

        public event DataRecievedEventHandler DataReceived;

        #region Dcb enums

        public enum DcbStopBits : byte
        {
            OneStopBit = 0,
            One5StopBits = 1,
            TwoStopBits = 2
        }

        public enum DtrControl
        {
            Disable,
            Enable,
            Handshake
        }

        public enum RtsControl
        {
            Disable,
            Enable,
            Handshake,
            Toggle
        }
        #endregion

        /// <summary>
        /// Owned by this object; the FileStream wraps the same handle, and Dispose releases both.
        /// </summary>
        private readonly SafeFileHandle m_handle;
        private readonly FileStream m_oFile;
        /// <summary>
        /// Filled by GetCommState in InitializeDcb and then modified in place before SetCommState
        /// writes it back.
        /// </summary>
        private Dcb m_dcb;
        /// <summary>
        /// Must be populated before InitializeDcb runs, because the XON/XOFF limits are derived
        /// from its CurrentRxQueue.
        /// </summary>
        private CommProp m_commProp;
        /// <summary>
        /// Written once in the constructor; RxThread also reads ReadIntervalTimeout from it as its
        /// pause between reads.
        /// </summary>
        private CommTimeouts m_commTimeouts;
        private readonly string m_portName;
        /// <summary>
        /// Set by Dispose and polled by RxThread's loop so the reader stops after disposal.
        /// </summary>
        private bool m_disposed;

        private const byte EOFChar = 0x1a;
        private const byte defaultXonChar = (byte)17; // Decimal 17: Ctrl-Q
        private const byte defaultXoffChar = (byte)19; // Decimal 19: Ctrl-S
        private const byte parityReplace = (byte)'?';

        public SerialPortFile(string portName, int baudRate)
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32Windows)
                throw new InvalidOperationException("Operating systems win95/98 is unsupported.");

            m_portName = portName;
            // The device-namespace prefix lets CreateFile open the port by name; FlagOverlapped
            // has to match the async FileStream created further down over the same handle.
            var lpHandle = Kernel32Dll.CreateFile("\\\\.\\" + portName,
                FileAccessMode.GenericRead | FileAccessMode.GenericWrite, 0, IntPtr.Zero,
                FileCreationDisposition.OpenExisting,
                FileFlagsAndAttributes.FlagOverlapped, IntPtr.Zero);

            if ((lpHandle == Kernel32Dll.InvalidHandleValue) && (lpHandle != IntPtr.Zero))
            {
                throw new IOException($"Unable to create file for '{portName}'.");
            }
            // Any exception below is traced, the object is disposed, and the exception is rethrown
            // to the caller.
            try
            {

                m_handle = new SafeFileHandle(lpHandle, true);
                var fileType = Kernel32Dll.GetFileType(m_handle);
                // A serial port reports as a character device; Unknown is also accepted, and any
                // other type means the name did not refer to a port.
                if ((fileType != FileTypes.Char) && fileType != FileTypes.Unknown)
                {
                    throw new ArgumentException("portName");
                }

                // The queue sizes match BufferSize, so the driver never holds more than one
                // Write's maximum or one RxThread buffer.
                if (!Kernel32Dll.SetupComm(m_handle, BufferSize, BufferSize))
                    throw new IOException("Unable to setup Rx/Tx buffers for '" + portName + "'.");

                //Get default properties
                m_commProp = new CommProp();
                var flags = 0;
                if (!Kernel32Dll.GetCommProperties(m_handle, ref m_commProp) ||
                    !Kernel32Dll.GetCommModemStatus(m_handle, ref flags))
                    throw new IOException("Unable to get communication properties for '" + portName + "'.");

                // A MaxBaud of zero is taken as no reported limit, so the check is skipped.
                if ((m_commProp.MaxBaud != 0) && (baudRate > m_commProp.MaxBaud))
                    throw new ArgumentOutOfRangeException(nameof(baudRate));

                //Setup device state
                m_dcb = new Dcb();

                const byte dataBits = 8;
                const Parity parity = Parity.None;
                const DcbStopBits stopBits = DcbStopBits.OneStopBit;
                const Handshake handshake = Handshake.None;


                // Runs after GetCommProperties because InitializeDcb reads m_commProp when it sets
                // the flow-control limits.
                InitializeDcb(baudRate, parity, dataBits, stopBits, handshake, false);

                //Get bytes per second related message interval time.
                var byteTxMs = ((double)OneBaudBits(dataBits, parity, stopBits) / (double)baudRate * 1000.0) * 1.12;
                // Continuing the example, 1.05 rounds to 1 ms, so the branch below gives a total
                // constant of round(2.1) + 1 = 3 ms.
                var readIntervalTimeout = (int)Math.Round(byteTxMs);
                // At high rates the per-byte time rounds to zero. At 115200 baud it is about
                // 0.0875 ms, so the constant becomes (int)(1024 * 0.0875) = 89 ms, enough for a
                // full buffer, while the interval and multiplier stay 0.
                if (readIntervalTimeout <= 0)
                    m_commTimeouts.ReadTotalTimeoutConstant = (int)(BufferSize * byteTxMs);
                else
                    m_commTimeouts.ReadTotalTimeoutConstant = (int)Math.Round(byteTxMs * 2) + 1;
               
                m_commTimeouts.ReadTotalTimeoutMultiplier = readIntervalTimeout;
                m_commTimeouts.ReadIntervalTimeout = readIntervalTimeout;
                // Zero write multiplier and constant leave writes without a total timeout.
                m_commTimeouts.WriteTotalTimeoutMultiplier = 0;
                m_commTimeouts.WriteTotalTimeoutConstant = 0;

                if (!Kernel32Dll.SetCommTimeouts(m_handle, ref m_commTimeouts))
                    throw new IOException();

                // Drops anything already queued in the driver so the reader starts from an empty
                // queue.
                if (!Kernel32Dll.PurgeComm(m_handle, PurgeFlags.PurgeTxClear | PurgeFlags.PurgeRxClear))
                    throw new IOException();

                if (!Kernel32Dll.SetCommMask(m_handle, CommEvents.All))
                    throw new IOException();

                var thEvents = new System.Threading.Thread(EventsThread) {IsBackground = true};
                thEvents.Start();

                // Must exist before RxThread starts, since that thread reads through it. A buffer
                // size of 1 leaves the stream unbuffered, so writes go straight to the device and
                // share no buffer with the reader thread.
                m_oFile = new FileStream(m_handle, FileAccess.ReadWrite, 1, true);

                var thRead = new System.Threading.Thread(RxThread) { IsBackground = true };
                thRead.Start();
            }
            catch (Exception e)
            {
                // The handle may already be wrapped, so Dispose releases it before the exception
                // propagates; Dispose tolerates the fields that are still null.
                System.Diagnostics.Trace.TraceError(e.ToString());
                Dispose();
                throw;
            }
        }

        public void Close()
        {
            Dispose();
        }

        public void Dispose()
        {
            if (m_disposed) 
                return;
            // The flag is set before the stream is disposed so RxThread's loop check sees it and
            // stops rather than looping on a closed stream.
            m_disposed = true;
            m_oFile?.Dispose();
            m_handle?.Dispose();
        }

        public override string ToString()
        {
            return m_portName;
        }

        public void Write(byte[] dataBytes)
        {
            // Must fit the Tx queue size given to SetupComm.
            if (dataBytes.Length > BufferSize)
            {
                throw new ArgumentException($"The byte array is too large ({dataBytes.Length} > {BufferSize}).", nameof(dataBytes));
            }

            try
            {

                m_oFile.Write(dataBytes, 0, dataBytes.Length);
            }
            catch (OperationCanceledException operationCanceledException)
            {
                // A cancelled write is taken to mean the port is gone, so the object is disposed
                // before the failure is reported to the caller.
                Close();
                throw new SwiftDeviceOperationRejectedException("Connector closed", operationCanceledException, dataBytes, this);
            }
        }

        /// <summary>
        /// Same behaviour as Write under a second name.
        /// </summary>
        public void Send(byte[] dataBytes)
        {
            Write(dataBytes);
        }

        /// <summary>
        /// Gathers a burst of bytes into one event. For example, reads returning 10, then 5, then 0
        /// produce a single 15-byte DataReceived call.
        /// </summary>
        private void RxThread()
        {
            try
            {
                while (m_oFile.CanRead && !m_disposed)
                {
                   
                    // A new array each pass, so a subscriber can keep the array it was given
                    // without it being overwritten by the next read.
                    var rxBytes = new byte[BufferSize];
                    int offset = 0;

                    int readedCnt;
                    if ((readedCnt = m_oFile.Read(rxBytes, offset, rxBytes.Length - offset)) > 0)
                    {
                        do
                        {
                            offset += readedCnt;
                            // Pausing one character time before the next read lets more bytes of
                            // the same message arrive, so they are delivered together rather than
                            // one at a time.
                            System.Threading.Thread.Sleep(m_commTimeouts.ReadIntervalTimeout);
                            readedCnt = m_oFile.Read(rxBytes, offset, rxBytes.Length - offset);
                        } while ((readedCnt > 0) && (offset < rxBytes.Length));
                    }
                    // The last read in the loop has not been added to offset yet, so the total is
                    // readedCnt + offset. When the first read returns 0, both are 0 and no event
                    // is raised.
                    if ((readedCnt + offset) > 0)
                    {
                        // Trims the array to the bytes actually received before handing it out.
                        Array.Resize(ref rxBytes, readedCnt + offset);
                        DataReceived?.Invoke(this, rxBytes);
                    }
                }
            }
            catch (ObjectDisposedException) { }
            catch (OperationCanceledException)
            {
                Close();
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.Write(e);

                Close();
            }
        }

        private void EventsThread()
        {

        }

        /// <summary>
        /// Counts data, parity and stop bits per character, e.g. 8 data bits, Parity.None and
        /// OneStopBit give 9. One and a half stop bits are counted as 2, so the timeout estimate
        /// rounds up.
        /// </summary>
        private byte OneBaudBits(byte bitPerChar, Parity parity, DcbStopBits stopBits)
        {
            var bits = bitPerChar;
            switch (parity)
            {
                case Parity.None:
                    break;
                case Parity.Odd:
                case Parity.Even:
                case Parity.Mark:
                case Parity.Space:
                    bits++;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(parity), parity, null);
            }
            switch (stopBits)
            {
                case DcbStopBits.OneStopBit:
                    bits++;
                    break;
                case DcbStopBits.TwoStopBits:
                    bits += 2; // two 
                    break;
                case DcbStopBits.One5StopBits:
                    bits += 2; // one and a half 
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(stopBits), stopBits, null);
            }
            return bits;
        }

        /// <summary>
        /// The setting is shifted but not masked, so it has to fit the field's width (1 bit, 2 bits
        /// for DtrControl and RtsControl); a wider value would spill into neighbouring flags. For
        /// example, RtsControl with 2 clears mask 0x3000 and ORs in 0x2000.
        /// </summary>
        internal void SetDcbFlag(DcbFlags whichFlag, int setting)
        {
            setting <<= (int)whichFlag;
            uint mask;
            if ((whichFlag == DcbFlags.DtrControl) || (whichFlag == DcbFlags.RtsControl))
            {
                mask = 0x3u;
            }
            else
                                if (whichFlag == DcbFlags.Dummy2)
            {
                mask = 0x1FFFFu;
            }
            else
            {
                mask = 0x1u;
            }
            m_dcb.Flags &= ~(mask << (int)(whichFlag));
            m_dcb.Flags |= (uint)setting;
        }

        /// <summary>
        /// Reverse of SetDcbFlag: masks the field at its bit position and shifts it down, so
        /// RtsControl with flags 0x2000 returns 2.
        /// </summary>
        internal int GetDcbFlag(DcbFlags whichFlag)
        {
            uint mask;

            if ((whichFlag == DcbFlags.DtrControl) || (whichFlag == DcbFlags.RtsControl))
            {
                mask = 0x3u;
            }
            else
                                if (whichFlag == DcbFlags.Dummy2)
            {
                mask = 0x1FFFFu;
            }
            else
            {
                mask = 0x1u;
            }
            return (int)((m_dcb.Flags & (mask << (int)(whichFlag))) >> (int)(whichFlag));
        }


        private void InitializeDcb(int baudRate, Parity parity, int dataBits, DcbStopBits stopBits, Handshake handshake, bool discardNull)
        {
            // Starting from the driver's current state keeps every field this method does not set
            // at its existing value.
            if (!Kernel32Dll.GetCommState(m_handle, ref m_dcb))
                throw new IOException();
            // The DCB length has to be the marshalled struct size, or SetCommState will not accept
            // the block.
            m_dcb.DCBlength = (uint)System.Runtime.InteropServices.Marshal.SizeOf(m_dcb);
            m_dcb.BaudRate = (uint)baudRate;
            m_dcb.ByteSize = (byte)dataBits;
            m_dcb.StopBits = (byte)stopBits;
            m_dcb.Parity = (byte)parity;

            //Setup the flow control DSR/DTR (MSDN Page 4 of 7)
            SetDcbFlag(DcbFlags.Parity, (parity != Parity.None) ? 1 : 0);
            SetDcbFlag(DcbFlags.Binary, 1);
            SetDcbFlag(DcbFlags.OutxCtsFlow, (handshake == Handshake.RequestToSend || handshake == Handshake.RequestToSendXOnXOff) ? 1 : 0);
            SetDcbFlag(DcbFlags.OutxDsrFlow, 0);
            // DTR is driven off, and DSR is neither used for output flow control nor for input
            // sensitivity.
            SetDcbFlag(DcbFlags.DtrControl, 0);
            SetDcbFlag(DcbFlags.DsrSensitivity, 0);
            SetDcbFlag(DcbFlags.OutX, (handshake == Handshake.XOnXOff || handshake == Handshake.RequestToSendXOnXOff) ? 1 : 0);
            SetDcbFlag(DcbFlags.InX, (handshake == Handshake.XOnXOff || handshake == Handshake.RequestToSendXOnXOff) ? 1 : 0);

            //Setup parity check
            if (parity != Parity.None)
            {
                // With parity on, bytes that fail the parity check are replaced by '?'.
                SetDcbFlag(DcbFlags.Errorchar, 1);
                m_dcb.ErrorChar = parityReplace;
            }
            else
            {
                SetDcbFlag(DcbFlags.Errorchar, 0);
                m_dcb.ErrorChar = 0;
            }

            SetDcbFlag(DcbFlags.Null, discardNull ? 1 : 0);

            // Setup the flow control RTS/CTS
            if (handshake == Handshake.RequestToSend || handshake == Handshake.RequestToSendXOnXOff)
                SetDcbFlag(DcbFlags.RtsControl, (int)RtsControl.Handshake);
            else if (GetDcbFlag(DcbFlags.RtsControl) == (int)RtsControl.Handshake)
                SetDcbFlag(DcbFlags.RtsControl, (int)RtsControl.Disable);

            // Setup defualt XON/XOFF flow control chars
            m_dcb.XonChar = defaultXonChar; // Ctrl-Q
            m_dcb.XoffChar = defaultXoffChar; // Ctrl-S
            // Both limits are a quarter of the current Rx queue size reported by
            // GetCommProperties.
            m_dcb.XonLim = m_dcb.XoffLim = (ushort)(m_commProp.CurrentRxQueue / 4);

            // Setup EOF and Event chars
            m_dcb.EofChar = EOFChar;
            m_dcb.EvtChar = EOFChar;

            // Nothing reaches the device until this call, so every field above has to be set
            // before it.
            if (!Kernel32Dll.SetCommState(m_handle, ref m_dcb))
                throw new IOException();
        }         

    }
}
