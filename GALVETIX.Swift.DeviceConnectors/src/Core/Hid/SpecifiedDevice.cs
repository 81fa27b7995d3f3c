namespace GALVETIX.Swift.DeviceConnectors.Core.Hid
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using Messages;
    using Native.SetupApi;
    using SetupDiGetDeviceRegistryPropertyEnum = GALVETIX.RalreNex.Key.Driver.Win32.SetupApi.SetupDiGetDeviceRegistryPropertyEnum;

    /// <summary>
    ///   Specified VID device
    /// </summary>
    internal class SpecifiedDevice : HidDevice
    {
        /// <summary>
        ///   Maximum data size
        /// </summary>
        public const int MaxDataSize = FirstHidMessage.MaxDataSize;

        /// <summary>
        ///   Device vendor ID
        /// </summary>
        public const ushort Vid = 0x16C0;

        /// <summary>
        ///   Receive buffer
        /// </summary>
        private byte[] m_rxData;

        /// <summary>
        ///   Receive data type
        /// </summary>
        private DataType? m_rxDataType;

        /// <summary>
        ///   Data reception event
        /// </summary>
        internal event DataReceivedEventHandler DataReceived;

        /// <summary>
        ///   Send data
        /// </summary>
        /// <param name="data"> data buffer </param>
        /// <param name="dataType"> </param>
        /// <returns></returns>
        public int SendData(byte[] data, DataType dataType)
        {
            // Data up to one PDU (62 bytes) goes out as a single fragment; longer data is split
            // into First, then Middle fragments while more than 62 bytes remain, then one Last
            // fragment. For 200 bytes that gives 62 + 62 + 62 + 14.
            var messages = new List<HidMessage>();
            var offset = 0;
            if (data.Length <= LastHidMessage.PduSize)
                messages.Add(new SingleHidMessage(dataType, ref offset, data));
            else
            {
                // The First fragment throws for data longer than MaxDataSize (24 * 62 = 1488
                // bytes), so oversized input fails before any frame is written.
                messages.Add(new FirstHidMessage(dataType, ref offset, data));
                // This is a strict greater-than, so a remainder of exactly 62 bytes is left for
                // the Last fragment and not sent as a Middle one.
                while (data.Length - offset > LastHidMessage.PduSize)
                    messages.Add(new MiddleHidMessage(dataType, ref offset, data));
                messages.Add(new LastHidMessage(dataType, ref offset, data));
            }
            // The count is the sum of payload bytes only. The 3 header bytes of each frame are not
            // included, so a full transfer returns data.Length.
            var sentBytes = 0;
            foreach (HidMessage dataPart in messages)
            {
                // Frames go out in order, because the receiver places Middle and Last payloads by
                // the offset in each frame's header.
                var writeResult = Write(dataPart.Render());
                // A negative Write result is returned at once. Frames written before it have
                // already gone to the device, and the rest are never sent.
                if (writeResult < 0)
                    return writeResult;
                sentBytes += dataPart.Payload.Length;
            }
            return sentBytes;
        }

        /// <summary>
        ///   Handle received data
        /// </summary>
        /// <param name="buf"> data buffer </param>
        protected override void HandleDataReceived(byte[] buf)
        {
            // Any parse or copy failure is logged and drops the partial message, so a bad frame
            // cannot stop later messages from being received.
            try
            {
                var rxMessage = HidMessage.Create(buf);

                // All fragments of one message must carry the same data type. On a mismatch the
                // partial message is discarded, and so is the frame that caused it.
                if (m_rxDataType.HasValue && m_rxDataType != rxMessage.MsgDataType)
                {
                    Trace.TraceError(
                        $"Message sequence is faulted (expected data type is '{m_rxDataType}' received data type is '{rxMessage.MsgDataType}')");
                    m_rxData = null;
                    m_rxDataType = null;
                    return;
                }
                // The type is remembered from the first fragment onward, so later fragments can be
                // checked against it.
                m_rxDataType = rxMessage.MsgDataType;

                switch (rxMessage.MsgFragmetType)
                {
                    // A Single fragment is delivered as a whole message at once. Only the type is
                    // cleared, because no reassembly buffer is involved.
                    case FragmentType.Single:
                        DataReceived?.Invoke(this,
                            new DataReceivedEventArgs(((SingleHidMessage) rxMessage).FillData(), m_rxDataType.Value));
                        m_rxDataType = null;
                        break;
                    // A First fragment allocates a buffer for the full declared length. An earlier
                    // unfinished message is replaced without notice.
                    case FragmentType.First:
                        m_rxData = ((FirstHidMessage) rxMessage).FillData();
                        break;
                    // A Middle fragment with no First before it is logged and ignored. The
                    // remembered type stays set.
                    case FragmentType.Middle:
                        if (m_rxData != null)
                            ((MiddleHidMessage) rxMessage).FillData(m_rxData);
                        else
                            Trace.TraceError("Message sequence is faulted (Fragment type 'Middle' is unexpected) {0}",
                                rxMessage);
                        break;
                    // A Last fragment completes the buffer, raises DataReceived, and then resets
                    // state for the next message.
                    case FragmentType.Last:
                        if (m_rxData != null)
                        {
                            ((LastHidMessage) rxMessage).FillData(m_rxData);
                            DataReceived?.Invoke(this, new DataReceivedEventArgs(m_rxData, m_rxDataType.Value));
                            m_rxData = null;
                            m_rxDataType = null;
                        }
                        else
                            Trace.TraceError("Message sequence is faulted (Fragment type 'Last' is unexpected) {0}",
                                rxMessage);
                        break;
                    // This branch should not be reached, because Create throws for unknown
                    // fragment bits. The catch below handles that case.
                    default:
                        Trace.TraceError(
                            $"Message sequence is faulted data type is '{rxMessage.MsgDataType}'");
                        break;
                }
            }
            catch (Exception ex)
            {
                // The reassembly state is cleared so the next First or Single fragment starts a
                // new message.
                Trace.TraceError(ex.ToString());
                m_rxData = null;
                m_rxDataType = null;
            }
        }

        /// <summary>
        ///   Specified vid/pid devices looking up for
        /// </summary>
        /// <param name="predicate"> </param>
        /// <param name="gHid"> </param>
        /// <returns> devices </returns>
        internal static List<HidDeviceInfo> FindSpecifiedDevices(Predicate<HidDeviceInfo> predicate, Guid gHid)
        {
            // This returns present HID interfaces in the class whose path yields a VID/PID. With a
            // null predicate, every such device is returned.
            var findSpecifiedDevices = new List<HidDeviceInfo>();
            // DIGCF_PRESENT limits the list to devices that are attached now.
            // DIGCF_INTERFACEDEVICE makes gHid an interface class.
            var hInfoSet = SetupApiDll.SetupDiGetClassDevs(ref gHid, null, IntPtr.Zero,
                (uint) (DiGetClassFlags.DIGCF_PRESENT | DiGetClassFlags.DIGCF_INTERFACEDEVICE));
            try
            {
                var devInterface = DeviceInterfaceData.Create();
                // Enumeration stops at the first index for which EnumDeviceInterfaces returns
                // false.
                for (uint i = 0; SetupApiDll.EnumDeviceInterfaces(hInfoSet, ref gHid, i, ref devInterface); i++)
                {
                    var path = get_device_path(hInfoSet, ref devInterface);
                    ushort vid, pid;
                    DevInfoData da;

                    // Interfaces with no path, no parsable VID/PID, or no device info data are
                    // skipped, not treated as errors.
                    if (path == null || !HidDeviceInfo.ExtractVidPid(path, out vid, out pid) ||
                        !SetupApiDll.GetDeviceInterfaceDetailInfoData(hInfoSet, ref devInterface, out da)) continue;
                    // The path is lower-cased so that comparisons against it do not depend on
                    // case.
                    var hidDeviceInfo = new HidDeviceInfo(path.ToLower(), vid, pid);
                    {
                        uint deviceParent;
                        // The parent device ID is filled in only when the parent lookup succeeds.
                        // Otherwise it is left unset.
                        if (SetupApiDll.CM_Get_Parent(out deviceParent, da.DevInst))
                            hidDeviceInfo.DeviceParentId = SetupApiDll.CM_Get_Device_ID(deviceParent);
                    }
                    var friendlyname = SetupApiDll.GetDeviceRegistryProperty(hInfoSet, ref da,
                        SetupDiGetDeviceRegistryPropertyEnum.SPDRP_FRIENDLYNAME);
                    // A device with no friendly name keeps its default Description.
                    if (friendlyname != null)
                        hidDeviceInfo.Description = friendlyname.ToString();

                    if (predicate != null)
                    {
                        if (predicate(hidDeviceInfo))
                            findSpecifiedDevices.Add(hidDeviceInfo);
                    }
                    else
                        findSpecifiedDevices.Add(hidDeviceInfo);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed. Devices found before the failure are still
                // returned.
                Trace.TraceError("Device was not found {0}", ex);
            }
            finally
            {
                // The info set is released on every path, including when an exception is thrown.
                SetupApiDll.SetupDiDestroyDeviceInfoList(hInfoSet);
            }
            return findSpecifiedDevices;
        }

        /// <summary>
        ///   Get specified device path.
        /// </summary>
        /// <param name="hInfoSet"> </param>
        /// <param name="oInterface"> </param>
        /// <returns> device path </returns>
        private static string get_device_path(IntPtr hInfoSet, ref DeviceInterfaceData oInterface)
        {
            return SetupApiDll.GetDeviceInterfaceDetailPathA(hInfoSet, ref oInterface);
        }
    }
}
