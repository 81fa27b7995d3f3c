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

namespace GALVETIX.Swift.DeviceConnectors.Core.Hid.Messages
{
    using System;

    /// <summary>
    ///   Fragment of HID message
    /// </summary>
    internal class FirstHidMessage : HidMessage
    {
        /// <summary>
        ///   Maximum fragment count at payload size 64
        /// </summary>
        private const int c_maxFragmentCnt = 24;

        /// <summary>
        ///   Maximum data size
        /// </summary>
        internal const int MaxDataSize = c_maxFragmentCnt * PduSize;

        /// <summary>
        ///   HID message constructor
        /// </summary>
        /// <param name="dataBytes"> data buffer </param>
        public FirstHidMessage(byte[] dataBytes) : base(FragmentType.First, dataBytes)
        {
            // The 12-bit total length takes its high nibble from the type byte and its low byte
            // from byte 2. Masking with ~0xF0 strips the fragment-type bits (0xC0) and data-type
            // bits (0x30).
            FullDataLength = ((dataBytes[1] & ~0xF0) << 8) | dataBytes[2];
        }

        /// <summary>
        ///   HID message create constructor
        /// </summary>
        /// <param name="msgDataType"> message data type </param>
        /// <param name="offset"> data offset </param>
        /// <param name="dataBytes"> </param>
        public FirstHidMessage(DataType msgDataType, ref int offset, byte[] dataBytes)
            : base(FragmentType.First, msgDataType)
        {
            // FullDataLength is the size of the whole message, not of this fragment. The receiver
            // sizes its reassembly buffer from it.
            FullDataLength = dataBytes.Length;
            if (FullDataLength > MaxDataSize)
                throw new ArgumentOutOfRangeException("dataBytes",
                    string.Format("Array length exceed maximum x{0}B frames count.", PduSize));
            // The First fragment takes at most 62 bytes, starting at offset, and advances offset
            // past them.
            var payloadSize = dataBytes.Length - offset;
            if (payloadSize > PduSize)
                payloadSize = PduSize;
            Payload = new byte[payloadSize];
            Array.Copy(dataBytes, offset, Payload, 0, payloadSize);
            offset += payloadSize;
        }

        /// <summary>
        ///   Full data length
        /// </summary>
        public int FullDataLength { get; }

        /// <summary>
        ///   Render HID message.
        /// </summary>
        /// <returns> message buffer </returns>
        public override byte[] Render()
        {
            // Every frame is 65 bytes: a leading 0 byte, the type byte, a length or index byte,
            // and a 62-byte payload. Bytes after a short payload stay 0.
            var renderData = new byte[PduSize + HeaderLen]; // HID needs 1 byte in the begin.
            renderData[0] = 0;
            // Type byte layout: fragment type in bits 7-6, data type in bits 5-4, and the high
            // nibble of the total length in bits 3-0. For 1488 (0x5D0), 0x05 is ORed in and byte 2
            // is 0xD0.
            renderData[1] = (byte) ((int) MsgFragmetType | (int) MsgDataType | (byte) ((FullDataLength >> 8) & 0xFF));
            renderData[2] = (byte) FullDataLength;
            Array.Copy(Payload, 0, renderData, HeaderLen, Payload.Length);
            return renderData;
        }

        /// <summary>
        ///   Fill data buffer.
        /// </summary>
        /// <returns> </returns>
        public byte[] FillData()
        {
            // This allocates the full-message buffer and fills only its first 62 bytes. Middle and
            // Last fragments fill in the rest.
            var buffer = new byte[FullDataLength];
            Array.Copy(Payload, buffer, Payload.Length);
            return buffer;
        }
    }
}
namespace GALVETIX.Swift.DeviceConnectors.Core.Hid.Messages
{
    using System;

    /// <summary>
    ///   HID message
    /// </summary>
    internal abstract class HidMessage
    {
        /// <summary>
        ///   Type offset
        /// </summary>
        protected const int TypeOffset = 0x1;

        /// <summary>
        ///   Length offset
        /// </summary>
        protected const int LengthOffset = 0x2;

        /// <summary>
        ///   Header length
        /// </summary>
        protected const int HeaderLen = 3;

        /// <summary>
        ///   Maximum size
        /// </summary>
        internal const int PduSize = 0x3E;

        /// <summary>
        ///   Create specified HID message.
        /// </summary>
        /// <param name="dataBytes"> </param>
        /// <returns></returns>
        public static HidMessage Create(byte[] dataBytes)
        {
            // The fragment type is read from bits 7-6 of the type byte. Other bits are ignored
            // here.
            switch ((FragmentType) (dataBytes[TypeOffset] & 0xC0))
            {
                case FragmentType.Single:
                    return new SingleHidMessage(dataBytes);
                case FragmentType.First:
                    return new FirstHidMessage(dataBytes);
                case FragmentType.Middle:
                    return new MiddleHidMessage(dataBytes);
                case FragmentType.Last:
                    return new LastHidMessage(dataBytes);
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        ///   Render HID message
        /// </summary>
        /// <returns> message buffer </returns>
        public abstract byte[] Render();

        /// <summary>
        ///   HID message create constructor
        /// </summary>
        /// <param name="msgFragmetType"> message data type </param>
        /// <param name="dataBytes"> </param>
        protected HidMessage(FragmentType msgFragmetType, byte[] dataBytes)
          {
              MsgFragmetType = msgFragmetType;
              // The data type is taken from bits 5-4 of the type byte.
              MsgDataType = (DataType) (dataBytes[TypeOffset] & 0x30);
              // Incoming frames always copy a full 62-byte payload, so the buffer must be at least
              // 65 bytes long. Each subclass decides how many of these bytes are meaningful.
              Payload = new byte[PduSize];
              Array.Copy(dataBytes, HeaderLen, Payload, 0, PduSize);
          }

        /// <summary>
        ///   HID message create constructor
        /// </summary>
        /// <param name="msgFragmetType"> message fragment type </param>
        /// <param name="msgDataType"> message data type </param>
        protected HidMessage(FragmentType msgFragmetType, DataType msgDataType)
        {
            MsgFragmetType = msgFragmetType;
            MsgDataType = msgDataType;
        }

        /// <summary>
        ///   HID message fragment type
        /// </summary>
        public FragmentType MsgFragmetType { get; }

        /// <summary>
        ///   HID message data type
        /// </summary>
        public DataType MsgDataType { get; protected set; }

        /// <summary>
        ///   Data payload
        /// </summary>
        public byte[] Payload { get; protected set; }

        /// <summary>
        ///   Returns a string that represents the current object.
        /// </summary>
        /// <returns> A string that represents the current object. </returns>
        public override string ToString()
        {
            return string.Format("Swift HID Msg {0} {1}", MsgFragmetType, MsgDataType);
        }
    }
}
namespace GALVETIX.Swift.DeviceConnectors.Core.Hid.Messages
{
    using System;

    /// <summary>
    ///   Fragment of HID message
    /// </summary>
    internal class LastHidMessage : HidMessage
    {
        /// <summary>
        ///   HID message constructor
        /// </summary>
        /// <param name="dataBytes"> data buffer </param>
        public LastHidMessage(byte[] dataBytes) : base(FragmentType.Last, dataBytes)
        {
            // On receive, byte 2 is the fragment index, and the byte offset is index * 62. For
            // example, index 3 gives offset 186.
            Offset = dataBytes[2] * PduSize;
        }

        /// <summary>
        ///   HID message create constructor
        /// </summary>
        /// <param name="msgDataType"> message type </param>
        /// <param name="offset"> data offset </param>
        /// <param name="dataBytes"> </param>
        public LastHidMessage(DataType msgDataType, ref int offset, byte[] dataBytes)
            : base(FragmentType.Last, msgDataType)
        {
            Offset = offset;
            // The Last fragment must hold everything that remains, so more than 62 bytes remaining
            // throws.
            var payloadSize = dataBytes.Length - offset;
            if (payloadSize > PduSize)
            {
                throw new ArgumentOutOfRangeException("offset",
                    string.Format("Data offset {0} for data length {1}B exceed PDU size in FragmentType.Last", offset,
                        dataBytes.Length));
            }
            Payload = new byte[payloadSize];
            Array.Copy(dataBytes, offset, Payload, 0, payloadSize);
            offset += payloadSize;
        }

        /// <summary>
        ///   Fragment data offset
        /// </summary>
        public int Offset { get; }

        /// <summary>
        ///   Render HID message.
        /// </summary>
        /// <returns> message buffer </returns>
        public override byte[] Render()
        {
            var renderData = new byte[PduSize + HeaderLen]; // hid need 1 byte in the begin
            renderData[0] = 0;
            renderData[1] = (byte) ((int) MsgFragmetType | (int) MsgDataType);
            // The offset is sent as a fragment index, which only works because offsets are
            // multiples of 62.
            renderData[2] = (byte) (Offset/PduSize);
            Array.Copy(Payload, 0, renderData, HeaderLen, Payload.Length);
            return renderData;
        }

        /// <summary>
        ///   Fill array.
        /// </summary>
        /// <param name="dataBytes"> </param>
        public void FillData(byte[] dataBytes)
        {
            // Only the bytes that remain in the message are copied. The Last fragment's payload
            // padding is ignored.
            Array.Copy(Payload, 0, dataBytes, Offset, dataBytes.Length - Offset);
        }
    }
}
namespace GALVETIX.Swift.DeviceConnectors.Core.Hid.Messages
{
    using System;

    /// <summary>
    ///   Fragment of HID message
    /// </summary>
    internal class MiddleHidMessage : HidMessage
    {
        /// <summary>
        ///   HID message constructor
        /// </summary>
        /// <param name="dataBytes"> data buffer </param>
        public MiddleHidMessage(byte[] dataBytes) : base(FragmentType.Middle, dataBytes)
        {
            // As in the Last fragment, byte 2 holds the fragment index, and offset = index * 62.
            Offset = dataBytes[2]*PduSize;
        }

        /// <summary>
        ///   HID message create constructor
        /// </summary>
        /// <param name="msgDataType"> message type </param>
        /// <param name="offset"> data offset </param>
        /// <param name="dataBytes"> </param>
        public MiddleHidMessage(DataType msgDataType, ref int offset, byte[] dataBytes)
            : base(FragmentType.Middle, msgDataType)
        {
            Offset = offset;
            // The payload is capped at one PDU, and offset advances by that many bytes.
            var dataSize = dataBytes.Length - offset;
            if (dataSize > PduSize)
                dataSize = PduSize;
            Payload = new byte[dataSize];
            Array.Copy(dataBytes, offset, Payload, 0, dataSize);
            offset += dataSize;
        }

        /// <summary>
        ///   Offset
        /// </summary>
        public int Offset { get; }

        /// <summary>
        ///   Render HID message.
        /// </summary>
        /// <returns> message buffer </returns>
        public override byte[] Render()
        {
            var renderData = new byte[PduSize + HeaderLen]; // hid need 1 byte in the begin
            renderData[0] = 0;
            renderData[1] = (byte) ((int) MsgFragmetType | (int) MsgDataType);
            renderData[2] = (byte) (Offset/PduSize);
            Array.Copy(Payload, 0, renderData, HeaderLen, Payload.Length);
            return renderData;
        }

        /// <summary>
        ///   Fill array.
        /// </summary>
        /// <param name="dataBytes"> </param>
        public void FillData(byte[] dataBytes)
        {
            // A full 62 bytes are copied at Offset. The message buffer is sized from the First
            // fragment's length.
            Array.Copy(Payload, 0, dataBytes, Offset, PduSize);
        }
    }
}
namespace GALVETIX.Swift.DeviceConnectors.Core.Hid.Messages
{
    using System;

    /// <summary>
    ///   Single fragment of HID message
    /// </summary>
    internal class SingleHidMessage : HidMessage
    {
       
        /// <summary>
        ///   HID message constructor
        /// </summary>
        /// <param name="dataBytes"> data buffer </param>
        public SingleHidMessage(byte[] dataBytes) : base(FragmentType.Single, dataBytes)
        {
            // Byte 2 holds the real payload length (0-62). The rest of the 62-byte payload is
            // padding.
            PayloadLen = dataBytes[2];
        }

        /// <summary>
        ///   HID message create constructor
        /// </summary>
        /// <param name="msgDataType"> message type </param>
        /// <param name="offset"> </param>
        /// <param name="dataBytes"> </param>
        public SingleHidMessage(DataType msgDataType, ref int offset, byte[] dataBytes)
            : base(FragmentType.Single, msgDataType)
        {
            var payloadSize = dataBytes.Length - offset;
            // A Single fragment only holds 0 to 62 bytes. A negative size means offset is past the
            // end of the data.
            if (payloadSize > PduSize || payloadSize < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(msgDataType),
                    $"Message length {payloadSize}B is incorrect for FragmentType.Single");
            }
            PayloadLen = (byte) payloadSize;
            Payload = new byte[PayloadLen];
            Array.Copy(dataBytes, offset, Payload, 0, PayloadLen);
            offset += PayloadLen;
        }

        /// <summary>
        ///   Payload data length
        /// </summary>
        public byte PayloadLen { get; }

        /// <summary>
        ///   Render HID message.
        /// </summary>
        /// <returns> message buffer </returns>
        public override byte[] Render()
        {
            var renderData = new byte[PduSize + HeaderLen]; // hid need 1 byte in the begin
            renderData[0] = 0;
            // PayloadLen is never above 62, so the shift adds nothing to the type byte. The length
            // goes entirely in byte 2.
            renderData[1] = (byte) ((int) MsgFragmetType | (int) MsgDataType | (Payload.Length >> 8));
            renderData[2] = (byte) Payload.Length;
            Array.Copy(Payload, 0, renderData, HeaderLen, Payload.Length);
            return renderData;
        }

        /// <summary>
        ///   Fill array.
        /// </summary>
        /// <returns></returns>
        public byte[] FillData()
        {
            // Only the first PayloadLen bytes are returned, which drops the frame padding.
            var buffer = new byte[PayloadLen];
            Array.Copy(Payload, buffer, PayloadLen);
            return buffer;
        }
    }
}
namespace GALVETIX.Swift.DeviceConnectors.Commands
{
    using System;
    using System.Linq;
    using Messages.SwiftV2.Messages.DeviceOperations;
    using SwiftClients;

    /// <summary>
    ///   Swift Real Time Clock class
    /// </summary>
    public class SwiftRealTimeClock : IDisposable
    {
        /// <summary>
        ///   Swift client
        /// </summary>
        private SwiftClient m_client;

        /// <summary>
        ///   RealTimeClock Class constructor
        /// </summary>
        /// <param name="client"> Client object </param>
        public SwiftRealTimeClock(SwiftClient client)
        {
            m_client = client;
        }

        #region ISwiftCommonOperations Members

        /// <summary>
        ///   Set date time.
        /// </summary>
        public void SetDateTime(DateTime dateTime)
        {
             // The result of the request is discarded. SetDateTime only waits for the call to
             // return.
             m_client.Request(new SwiftDeviceSetDateTimeRequest(dateTime, false));
        }

        /// <summary>
        ///   Get date time.
        /// </summary>
        /// <returns> </returns>
        public DateTime GetDateTime()
        {
            // The reply is cast to the get-time reply type, so a reply of any other type throws
            // InvalidCastException.
            return ((SwiftDeviceGetDateTimeReply) m_client.Request(new SwiftDeviceGetDateTimeRequest())).DateTime;
        }
        #endregion

        #region IDisposable Members

        /// <summary>
        ///   Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            // After Dispose, calls throw NullReferenceException. The client itself is not disposed
            // here.
            m_client = null;
        }
        #endregion
    }
}
namespace GALVETIX.Swift.DeviceConnectors.Commands
{
    using System;
    using Messages.SwiftV2.Messages.DeviceOperatios;
    using Messages.SwiftV2.Messages.DeviceOperatios.Configuration;
    using SwiftClients;
    using Annotations;

    /// <summary>
    ///   Swift configuration commands
    /// </summary>
    public class SwiftConfigurationCommands : ISwiftCommonOperations, IDisposable
    {
        /// <summary>
        ///   Swift client
        /// </summary>
        private SwiftClient m_client;

        /// <summary>
        ///   SwiftConfigurationCommands Class constructor
        /// </summary>
        internal SwiftConfigurationCommands(SwiftClient client)
        {
            m_client = client;
        }

        #region ISwiftCommonOperations Members

        /// <summary>
        ///   Writes device configuration.
        /// </summary>
        /// <param name="data"> The configuration </param>
        public void WriteConfiguration(Configurations.DeviceConfiguration data)
        {
            byte[] configBytes;
            using (var ms = new System.IO.MemoryStream())
            {
                // The configuration is serialised into memory first, so it is sent as one byte
                // array in a single request.
                data.Render(ms);
                configBytes = ms.ToArray();
            }
            m_client.Request(new SwiftDeviceWriteConfigurationRequest(configBytes));
        }

        /// <summary>
        ///   Read device configuration
        /// </summary>
        /// <returns> device configuration class </returns>
        [NotNull]
        public Configurations.DeviceConfiguration ReadConfiguration()
        {
            var result =
                (SwiftDeviceReadConfigurationReply) m_client.Request(new SwiftDeviceReadConfigurationRequest());
            // The configuration is parsed from offset 0 of the reply bytes.
            return Configurations.DeviceConfiguration.Parse(result.ConfigBytes, 0);
        }

        /// <summary>
        ///   Get device information
        /// </summary>
        public void GetDeviceInfo()
        {
        }

        /// <summary>
        ///   Reset device
        /// </summary>
        public void SystemReset()
        {
            m_client.SystemReset();
        }
        #endregion

        #region IDisposable Members

        /// <summary>
        ///   Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            m_client = null;
        }
        #endregion
    }
}
namespace GALVETIX.Swift.DeviceConnectors.Commands.LocationEmulator
{
    using Messages.Mototrbo.Location;
    using Messages.SwiftV2.Messages;
    using SwiftClients;

    /// <summary>
    ///   Swift dt200 location emulator commands
    /// </summary>
    public class SwiftDt200LocationEmulatorCommands : SwiftLocationEmulatorCommands
    {
        /// <summary>
        ///   SwiftDt200LocationEmulatorCommands Class constructor
        /// </summary>
        public SwiftDt200LocationEmulatorCommands(SwiftClient swiftClient) : base(swiftClient) { }

        #region ISwiftLocationEmulatorOperations Members

        /// <summary>
        ///   Post gps point as device
        /// </summary>
        /// <param name="lrrpReport"> point </param>
        public override void PostGpsPoint(TriggeredLocationReportNoConst lrrpReport)
        {
            // The dt200 variant sends the emulation message with the flag set to true. The UDP
            // variant sends it with false.
            SwiftClient.Send(new SwiftDeviceGpsEmulationMessage(lrrpReport, true));
        }
        #endregion
    }
}
namespace GALVETIX.Swift.DeviceConnectors.Commands.LocationEmulator
{
    using System;
    using Messages.Mototrbo.Location;
    using Messages.SwiftV2.Messages.DeviceOperatios;
    using SwiftClients;


    /// <summary>
    ///   Swift location emulator commands
    /// </summary>
    public class SwiftLocationEmulatorCommands : IDisposable
    {
        /// <summary>
        ///   Client base
        /// </summary>
        protected SwiftClient SwiftClient;

        /// <summary>
        ///   SwiftLocationEmulatorCommands Class constructor
        /// </summary>
        /// <param name="swiftClient"> Client </param>
        public SwiftLocationEmulatorCommands(SwiftClient swiftClient)
        {
            SwiftClient = swiftClient;
        }

        #region ISwiftLocationEmulatorOperations Members

        /// <summary>
        ///   Send device to emulation mode
        /// </summary>
        public virtual void TurnOnEmulationMode()
        {
            // Only a request is sent. Subclasses that override this with an empty body need no
            // mode switch.
            SwiftClient.Request(new SwiftDeviceEmulationModeOnRequest());
        }

        /// <summary>
        ///   Post gps point as device
        /// </summary>
        /// <param name="lrrpReport"> point </param>
        public virtual void PostGpsPoint(TriggeredLocationReportNoConst lrrpReport)
        {
            ((ClientBase) SwiftClient).Send(lrrpReport);
        }

        #endregion

        #region Overriden object Members

        /// <summary>
        ///   Returns a string that represents the current object.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return
                string.Format("{0} {1}",
                    GetType().Name,
                    SwiftClient);
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        ///   Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            // Dispose only drops the reference. The client's lifetime belongs to the caller.
            SwiftClient = null;
        }

        #endregion
    }
}
namespace GALVETIX.Swift.DeviceConnectors.Commands.LocationEmulator
{
    using Messages.Mototrbo.Location;
    using Messages.SwiftV2.Messages;
    using SwiftClients;

    /// <summary>
    ///   Swift location emulator udp commands
    /// </summary>
    public class SwiftUdpObLocationEmulatorCommands : SwiftLocationEmulatorCommands
    {
        /// <summary>
        ///   SwiftUdpObLocationEmulatorCommands Class constructor
        /// </summary>
        public SwiftUdpObLocationEmulatorCommands(SwiftObUdpClient swiftClient) : base(swiftClient) { }

        #region ISwiftLocationEmulatorOperations Members

        /// <summary>
        ///   Send device to emulation mode
        /// </summary>
        public override void TurnOnEmulationMode()
        {
        }

        /// <summary>
        ///   Post gps point as device
        /// </summary>
        /// <param name="lrrpReport"> point </param>
        public override void PostGpsPoint(TriggeredLocationReportNoConst lrrpReport)
        {
            // Here the flag is false, unlike the dt200 variant.
            SwiftClient.Send(new SwiftDeviceGpsEmulationMessage(lrrpReport, false));
        }
        #endregion
    }
}
namespace GALVETIX.Swift.DeviceConnectors.Commands.LocationEmulator
{
    using Messages.Mototrbo.Location;
    using SwiftClients;

    /// <summary>
    ///   Swift location emulator commands
    /// </summary>
    public class SwiftXcmpObLocationEmulatorCommands : SwiftLocationEmulatorCommands
    {
        /// <summary>
        ///   SwiftXcmpObLocationEmulatorCommands Class constructor
        /// </summary>
        public SwiftXcmpObLocationEmulatorCommands(SwiftClient swiftClient) : base(swiftClient) { }

        #region ISwiftLocationEmulatorOperations Members

        /// <summary>
        ///   Post gps point as device
        /// </summary>
        /// <param name="lrrpReport"> point </param>
        public override void PostGpsPoint(TriggeredLocationReportNoConst lrrpReport)
        {
            ((SwiftObXcmpTcpClient) SwiftClient).Send(lrrpReport);
        }
        #endregion
    }
}
namespace GALVETIX.Swift.DeviceConnectors.Commands.LocationEmulator
{
    using System.Globalization;
    using System.IO;
    using Messages.Mototrbo.Location;
    using Messages.SwiftV2.Messages.DeviceOperatios;
    using SwiftClients;
    using System;
    using System.Text;

    /// <summary>
    ///   Swift tr001 location emulator commands
    /// </summary>
    public class SwiftTr001LocationEmulatorCommands : SwiftLocationEmulatorCommands
    {
        /// <summary>
        ///   SwiftTr001LocationEmulatorCommands Class constructor
        /// </summary>
        public SwiftTr001LocationEmulatorCommands(SwiftClient swiftClient) : base(swiftClient) { }

        #region ISwiftLocationEmulatorOperations Members

        /// <summary>
        ///   Send device to emulation mode
        /// </summary>
        public override void TurnOnEmulationMode()
        {
        }

        /// <summary>
        ///   Post gps point as device
        /// </summary>
        /// <param name="lrrpReport"> point </param>
        public override void PostGpsPoint(TriggeredLocationReportNoConst lrrpReport)
        {
            // The report is turned into an NMEA RMC sentence. A null LevConf, SpeedHor or
            // Direction is handled when the sentence is rendered.
            SwiftClient.Send(new SwiftTr001EmulationModeRequest(lrrpReport.InfoTime.InfoTime,
                lrrpReport.Location.Latitude,
                lrrpReport.Location.Longitude,
                lrrpReport.Location.LevConf,
                lrrpReport.Location.SpeedHor,
                lrrpReport.Location.Direction));
        }
        #endregion


        /// <summary>
        ///   Tr001 emulation request
        /// </summary>
        private class SwiftTr001EmulationModeRequest : SwiftDeviceOperationRequest
        {
            internal SwiftTr001EmulationModeRequest(DateTime infoTime, double latitude, double longitude,
                byte? levConf, double? speedHor, ushort? direction)
                : base(SwiftOpcodes.Tr001Emulation, false)
            {
                InfoTime = infoTime;
                Latitude = latitude;
                Longitude = longitude;
                LevConf = levConf;
                SpeedHor = speedHor;
                Direction = direction;
            }

            public DateTime InfoTime { get; }

            public double Latitude { get; }

            public double Longitude { get; }

            public byte? LevConf { get; }

            public double? SpeedHor { get; }

            public ushort? Direction { get; }


            protected override void RenderParameters(Stream stream)
            {
                // Byte 36 is '$', which starts the sentence. It is not included in the checksum
                // below.
                stream.WriteByte(36);
                // RMC time and date are UTC, so local times are converted first.
                var infoTime = InfoTime.ToUniversalTime();
                var gpsValid = 'A';
                // Confidence below 99 marks the fix as 'V' (void). A null LevConf compares false,
                // so the fix stays 'A'.
                if (LevConf < 99)
                {
                    gpsValid = 'V';
                }
                var latitudeAbs = Math.Abs(Latitude);
                var latitudeDegrees = (int) Math.Floor(latitudeAbs);
                // NMEA uses degrees followed by decimal minutes. For example, latitude 55.5
                // becomes degrees 55 and minutes 30.00000, giving "5530.00000". The sign is
                // carried separately by N/S.
                var latitudeMinutes = (latitudeAbs - latitudeDegrees)*60;
                var latitudeStr =
                    $"{latitudeDegrees:D2}{latitudeMinutes.ToString("00.00000", CultureInfo.InvariantCulture)}";
                var latitudeNS = Latitude >= 0 ? 'N' : 'S';
                var longitudeAbs = Math.Abs(Longitude);
                var longitudeDegrees = (int) Math.Floor(longitudeAbs);
                var longitudeMinutes = (longitudeAbs - longitudeDegrees)*60;
                // Longitude uses three degree digits. For example, 37.25 gives "03715.00000".
                var longitudeStr =
                    $"{longitudeDegrees:D3}{longitudeMinutes.ToString("00.00000", CultureInfo.InvariantCulture)}";
                var longitudeEW = Longitude >= 0 ? 'E' : 'W';
                // The invariant culture makes sure a '.' decimal separator is used regardless of
                // the host locale, because ',' is the field separator.
                var speedHor = SpeedHor != null ? SpeedHor.Value.ToString("0.0", CultureInfo.InvariantCulture) : "0";
                var direction = Direction != null ? Direction.Value.ToString("0.0", CultureInfo.InvariantCulture) : "0";

                // The time field drops trailing zero fractions (FFF), and the date is ddMMyy. The
                // magnetic variation fields are left empty.
                var info = string.Format("GPRMC,{0:HHmmss.FFF},{1},{2},{3},{4},{5},{6},{7},{8:ddMMyy},,,A", infoTime,
                    gpsValid, latitudeStr, latitudeNS, longitudeStr, longitudeEW, speedHor, direction, infoTime);

                var tr001PacketInfoBytes = Encoding.ASCII.GetBytes(info);
                stream.Write(tr001PacketInfoBytes, 0, tr001PacketInfoBytes.Length);

                // The NMEA checksum is the XOR of every byte between '$' and '*'.
                byte infoCheckSum = tr001PacketInfoBytes[0];
                for (int pos = 1; pos < tr001PacketInfoBytes.Length; ++pos)
                    infoCheckSum ^= tr001PacketInfoBytes[pos];
                // 0x2A is '*', followed by the checksum as two hex digits and CRLF.
                stream.WriteByte(0x2A);

                var tr001PacketChecksumBytes = Encoding.ASCII.GetBytes(string.Format("{0:X2}\r\n", infoCheckSum));
                stream.Write(tr001PacketChecksumBytes, 0, tr001PacketChecksumBytes.Length);
            }
        }
    }
}
namespace GALVETIX.Swift.DeviceConnectors.Commands.UserData
{
    using System;
    using Exceptions;
    using Messages.SwiftV2.Messages.DeviceOperatios.ExternalMemory;
    using SwiftClients;
    using GALVETIX.Swift.Configurations.Annotations;
    using Objects;
    using Backbone;
    using System.Linq;

    /// <summary>
    ///   Describes Swift user data access class.
    /// </summary>
    public abstract class SwiftUserDataBase : IDisposable
    {
        #region Public Methods

        /// <summary>
        ///   Reads user data.
        /// </summary>
        /// <param name="progress"> The reporting progress. </param>
        /// <returns> User data bytes. </returns>
        public abstract byte[] ReadUserData(SwiftProgress progress);

        /// <summary>
        ///   Writes the user data.
        /// </summary>
        /// <param name="udBytes"> User data. </param>
        /// <param name="progress"> The reporting progress. </param>
        public abstract void WriteUserData(byte[] udBytes, SwiftProgress progress);

        /// <summary>
        ///   Erases user data.
        /// </summary>
        /// <param name="progress"> The reporting progress. </param>
        public abstract void EraseUserData(SwiftProgress progress);

        #region IDisposable Members

        /// <summary>
        ///   Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public abstract void Dispose();

        #endregion

        #endregion
    }

    /// <summary>
    ///   Describes standard Swift user data access methods.
    /// </summary>
    public class SwiftUserDataCommands : SwiftUserDataBase
    {
        #region Fields declaration

        /// <summary>
        ///   The client.
        /// </summary>
        private SwiftClient m_swiftClient;

        #endregion

        #region Constructors

        /// <summary>
        ///   Initializes a new instance of the <see cref="SwiftUserDataCommands" /> class.
        /// </summary>
        /// <param name="swiftClient"> The client. </param>
        /// <param name="udInfo"> The user data info. </param>
        /// <exception cref="ArgumentNullException">
        ///   <paramref name="swiftClient" /> is <see langword="null" />.
        ///   <br />
        ///   -or-
        ///   <br />
        ///   <paramref name="udInfo" /> is <see langword="null" />.
        /// </exception>
        public SwiftUserDataCommands([NotNull] SwiftClient swiftClient, [NotNull] SwiftUdMemberInfo udInfo)
        {
            if (swiftClient == null)
                throw new ArgumentNullException(nameof(swiftClient));
            if (udInfo == null)
                throw new ArgumentNullException(nameof(udInfo));
            m_swiftClient = swiftClient;
            UdInfo = udInfo;
        }

        #endregion

        #region Public Properties

        /// <summary>
        ///   Gets the ud info.
        /// </summary>
        /// <value> The ud info. </value>
        public SwiftUdMemberInfo UdInfo { get; }

        #endregion

        #region Public Methods

        /// <summary>
        ///   Reads user data.
        /// </summary>
        /// <param name="progress"> The reporting progress. </param>
        /// <returns> User data bytes. </returns>
        [NotNull]
        public override byte[] ReadUserData(SwiftProgress progress)
        {
            // A chunk that starts with 8 bytes of 0xFF is taken as erased flash, which marks the
            // end of the stored data.
            var emptySector = new byte[] {0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF};
            // The buffer is sized to the maximum and trimmed at the end to the detected length.
            var udData = new byte[(int) UdInfo.MaximumSize];

            //ensure what we receive the data size requested from the device
            var messagePayloadSize = m_swiftClient.CalculateMessagePayloadSize();
            var udSize = UdInfo.MaximumSize;

            // The data is read in chunks of the client's payload size until the maximum size, an
            // erased chunk, or the end of a zip archive is reached.
            for (uint position = 0; position < udSize; position += messagePayloadSize)
            {
                var request = new SwiftDeviceReadUserDataRequest(position, messagePayloadSize);
                var responce = (SwiftDeviceReadUserDataReply) m_swiftClient.Request(request);
                // A short or long reply would break the offset arithmetic, so it is rejected with
                // an exception.
                if (responce.UserDataSector.Length != messagePayloadSize)
                {
                    throw new SwiftDeviceErrorReplyException("Reply payload size does not match the requested size.",
                        request, responce, this);
                }
                if (responce.UserDataSector.Take(emptySector.Length).SequenceEqual(emptySector))
                {
                    // Reading stops at the first erased chunk. Data before it is kept, and the
                    // chunk itself is not copied.
                    udSize = position;
                    break;
                }

                Buffer.BlockCopy(responce.UserDataSector, 0, udData, (int) position, responce.UserDataSector.Length);

                //looking for the end of central directory record of a zip archive
                var zipEndSignature = new byte[] {0x50, 0x4B, 0x05, 0x06};
                // The search starts 4 bytes before this chunk so that a signature split across two
                // chunks is still found. For position 124 and payload 62, the scan covers 120 to
                // 182.
                var searchStart = position > zipEndSignature.Length
                    ? position - (uint) zipEndSignature.Length
                    : 0u;
                for (var index = searchStart;
                    index <= (long) (position + messagePayloadSize) - zipEndSignature.Length;
                    index++)
                {
                    if (udData.Skip((int) index).Take(zipEndSignature.Length).SequenceEqual(zipEndSignature))
                    {
                        // In the end-of-central-directory record, the comment length is at offset
                        // 20. The record is 22 bytes plus the comment, which gives the archive's
                        // total size.
                        var commentLength = SwiftFormatter.ReadLeUInt16(udData, (int) index + 20);
                        // udSize shrinking below position + payload ends the loop after this
                        // iteration.
                        udSize = index + 22u + commentLength;
                        break;
                    }
                }

                if (progress != null)
                {
                    var receivedLength = (int) (position + messagePayloadSize);
                    // The reported progress is capped at the detected size, so it never exceeds
                    // 100%.
                    if (receivedLength > udSize)
                        receivedLength = (int) udSize;
                    progress.Report(new SwiftProgressEventArgs((int) udSize, receivedLength));
                }
            }

            // The result is trimmed to the detected size, or to the maximum if no end marker was
            // found.
            Array.Resize(ref udData, (int) udSize);
            return udData;
        }

        /// <summary>
        ///   Writes the user data.
        /// </summary>
        /// <param name="udBytes"> User data. </param>
        /// <param name="progress"> The reporting progress. </param>
        /// <exception cref="ArgumentNullException">
        ///   <paramref name="udBytes" /> is <see langword="null" />.
        /// </exception>
        public override void WriteUserData(byte[] udBytes, SwiftProgress progress)
        {
            if (udBytes == null)
                throw new ArgumentNullException(nameof(udBytes));
            if (udBytes.Length > UdInfo.MaximumSize)
            {
                throw new ArgumentOutOfRangeException(nameof(udBytes), udBytes.Length,
                    string.Format("User data size exceed maximum value {0} bytes.", UdInfo.MaximumSize));
            }

            // The whole area is erased before writing, so stale bytes after the new data read back
            // as 0xFF.
            EraseUserData(progress);

            //ensure what we receive the data size requested from the device
            var messagePayloadSize = m_swiftClient.CalculateMessagePayloadSize();

            for (uint position = 0; position < udBytes.Length; position += messagePayloadSize)
            {
                // Each chunk is pre-filled with 0xFF so that a short final chunk is padded like
                // erased flash.
                var emptySector = new byte[messagePayloadSize];
                for (int i = 0; i < messagePayloadSize; i++)
                    emptySector[i] = 0xff;
                // tail is the number of real bytes in this chunk. Only the last chunk can have
                // fewer than the payload size.
                int tail = messagePayloadSize > udBytes.Length - position
                    ? (int) (udBytes.Length - position)
                    : (int) messagePayloadSize;
                Buffer.BlockCopy(udBytes, (int) position, emptySector, 0, tail);

                var request = new SwiftDeviceWriteUserDataRequest(emptySector, position);
                var responce = (SwiftDeviceWriteUserDataReply) m_swiftClient.Request(request);
                // The device echoes the address it wrote, and a different address aborts the
                // write.
                if (responce.SectorAddress != position)
                {
                    throw new SwiftDeviceErrorReplyException("Reply Sector Address does not match the requested Address.",
                        request, responce, this);
                }

                progress?.Report(new SwiftProgressEventArgs(udBytes.Length, position + tail));
            }
        }

        /// <summary>
        ///   Erases user data.
        /// </summary>
        /// <param name="progress"> The reporting progress. </param>
        public override void EraseUserData(SwiftProgress progress)
        {
            // The erase is a single request. The progress argument is not reported here.
            m_swiftClient.Request(new SwiftDeviceEraseUserDataRequest());
        }

        #region IDisposable Members

        /// <summary>
        ///   Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public override void Dispose()
        {
            m_swiftClient = null;
        }

        #endregion

        #endregion
    }
}
