/*
 * Opens a HID device path for overlapped read and write, takes the input and output report lengths
 * from the device's preparsed capabilities, and keeps one asynchronous read outstanding at a time.
 * Initialise must succeed first, because it creates the handle and the FileStream that
 * BeginAsyncRead, ReadCompleted and Write share. Each completed read hands its buffer to the
 * subclass's HandleDataReceived and then queues the next read. An IOException or cancellation from
 * EndRead ends that chain and raises DeviceRemoved. Dispose sets m_disposed once, which stops new
 * reads and writes and closes the stream and handle.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using Microsoft.Win32.SafeHandles;
using GALVETIX.Swift.DeviceConnectors.Core.Native;
using GALVETIX.Swift.DeviceConnectors.Core.Native.Hid;
using GALVETIX.Swift.DeviceConnectors.Core.Native.Kernel32;
using GALVETIX.Swift.DeviceConnectors.Exceptions;

namespace GALVETIX.Swift.DeviceConnectors.Core.Hid
{
    internal abstract class HidDevice : IDisposable
    {
        private FileStream m_oFile;
        private IntPtr m_hHandle = IntPtr.Zero;

        /// <summary>
        /// Zero while the device is open and one after Dispose; it is set atomically in Dispose and
        /// checked before every read and write.
        /// </summary>
        private volatile int m_disposed;

        public event EventHandler DeviceRemoved;

        protected abstract void HandleDataReceived(byte[] data);

        public int OutputReportLength { get; private set; }
        public int InputReportLength { get; private set; }

        private const uint ERROR_DEVICE_NOT_CONNECTED = 0x8007048F;

        ~HidDevice()
        {
            Dispose(false);
        }

        internal bool Initialise(string strPath)
        {
            // Clears the disposed flag, so the read loop and Write accept work on the new handle.
            m_disposed = 0;

            // Share mode 0 opens the device exclusively, so another open handle causes a sharing
            // violation. FlagOverlapped is required for the asynchronous FileStream built below.
            m_hHandle = Kernel32Dll.CreateFile(strPath, FileAccessMode.GenericRead | FileAccessMode.GenericWrite, 0, 
                IntPtr.Zero, FileCreationDisposition.OpenExisting, FileFlagsAndAttributes.FlagOverlapped, IntPtr.Zero);

            if (m_hHandle == Kernel32Dll.InvalidHandleValue)
            {
                m_hHandle = IntPtr.Zero;
                var error = Marshal.GetLastWin32Error();

                switch ((uint)error)
                {
                    // A missing path is reported as false rather than an exception, so the caller
                    // can treat the device as absent.
                    case Win32ErrorCodes.FileNotFound:
                        return false;

                    case Win32ErrorCodes.SharingViolation:
                        throw new SwiftDeviceConnectionException(this, SwiftConnectionErrorCodes.SharingViolation);

                    default:
                        throw new SwiftDeviceConnectionException(this, SwiftConnectionErrorCodes.Unknown, SystemErrorCodes.GetDescription(error));
                }
            }

            IntPtr lpData;
            // The preparsed data is needed only for HidP_GetCaps, and the finally block below
            // frees it.
            if (!HidDll.HidD_GetPreparsedData(m_hHandle, out lpData))
            {
                var error = Marshal.GetLastWin32Error();
                throw new SwiftDeviceConnectionException(this, SwiftConnectionErrorCodes.Unknown, SystemErrorCodes.GetDescription(error));
            }

            try
            {
                HidCaps oCaps;
                HidDll.HidP_GetCaps(lpData, out oCaps);

                InputReportLength = oCaps.InputReportByteLength;
                OutputReportLength = oCaps.OutputReportByteLength;

                // The SafeFileHandle does not own the handle, so closing the stream leaves
                // m_hHandle open; Dispose closes it separately. The stream is opened as
                // asynchronous to match the overlapped handle, and its buffer size is set to one
                // input report.
                m_oFile = new FileStream(new SafeFileHandle(m_hHandle, false),
                                            FileAccess.ReadWrite, InputReportLength, true);

                BeginAsyncRead();

                return true;
            }
            catch (Exception ex)
            {
                throw new SwiftDeviceConnectionException(this, SwiftConnectionErrorCodes.Unknown, ex);
            }
            finally
            {
                HidDll.HidD_FreePreparsedData(ref lpData);
            }
        }

        private void BeginAsyncRead()
        {
            if (m_disposed > 0)
                return;
            // Each read gets a new array, so the buffer handed to HandleDataReceived is never
            // overwritten by the next read.
            byte[] readBuffer = new byte[InputReportLength];

            // The buffer travels as the async state, which lets ReadCompleted recover the array
            // that was filled.
            m_oFile.BeginRead(readBuffer, 0, InputReportLength, ReadCompleted, readBuffer);
        }

        protected void ReadCompleted(IAsyncResult iResult)
        {
            if (m_disposed > 0)
                return;

            if (m_oFile == null)
                return;

            var buffer = (byte[])iResult.AsyncState;
            try
            {
                // The byte count returned by EndRead is not used; the whole InputReportLength
                // buffer is passed on.
                m_oFile.EndRead(iResult);

                try
                {
                    HandleDataReceived(buffer);
                }
                finally
                {
                    // The next read is queued even if the handler throws, so a handler failure
                    // does not stop reception.
                    BeginAsyncRead();
                }
            }
            catch (IOException ex)
            {
                // HACK: Ignore ERROR_DEVICE_NOT_CONNECTED
                if (Marshal.GetHRForException(ex) != unchecked((int)ERROR_DEVICE_NOT_CONNECTED))
                    Trace.TraceError(ex.ToString());

                // The device-not-connected HRESULT is not logged because it is the normal sign of
                // unplugging; either way, no new read is queued and DeviceRemoved is raised.
                OnDeviceRemoved();
            }
            catch (OperationCanceledException)
            {
                OnDeviceRemoved();
            }
            catch (Exception ex)
            {
                Trace.TraceError(ex.ToString());
            }
        }

        /// <summary>
        /// Writes synchronously and returns data.Length on success, -3 when disposed or cancelled,
        /// -1 on an IOException, and -2 on any other exception.
        /// </summary>
        protected int Write(byte[] data)
        {
            if (m_disposed > 0)
                return -3;
            try
            {
                m_oFile.Write(data, 0, data.Length);
            }
            catch (OperationCanceledException)
            {
                return -3;
            }
            catch(IOException ex)
            {
                Trace.TraceError(ex.ToString());
                return -1;
            }
            catch (Exception ex)
            {
                Trace.TraceError(ex.ToString());
                return -2;
            }
            return data.Length;
        }

        protected virtual void OnDeviceRemoved()
        {
            DeviceRemoved?.Invoke(this, new EventArgs());
        }

        #region IDisposable

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// CompareExchange lets only the first call, from Dispose or from the finalizer, do the
        /// cleanup. The FileStream is closed only when disposing, because a finalizer must not
        /// touch other managed objects; the raw handle is closed on both paths.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            try
            {
                if (Interlocked.CompareExchange(ref m_disposed, 1, 0) == 0)
                {
                    if (disposing && (m_oFile != null))
                    {
                        m_oFile.Close();
                        m_oFile = null;
                    }

                    // The handle is closed explicitly because the stream's SafeFileHandle was
                    // created without owning it.
                    if (m_hHandle != IntPtr.Zero)
                        Kernel32Dll.CloseHandle(m_hHandle);
                }
            }
            catch (Exception ex)
            {
                Trace.TraceError(ex.ToString());
            }
        }

        #endregion
    }
}
