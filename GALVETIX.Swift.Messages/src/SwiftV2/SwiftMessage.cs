using System;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Messages.SwiftV2.Messages;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;

namespace GALVETIX.Swift.Messages.SwiftV2
{
  /// <summary>
  /// Base class for all SWIFT messages
  /// </summary>
  public abstract class SwiftMessage : Message
  {
    // message header length
    public const byte HeaderLength = 3;

    // Constructors
    protected SwiftMessage(SwiftMessageTypes messageType)
    {
      MessageType = messageType;
    }

    protected SwiftMessage(byte[] data)
    {
      MessageType = (SwiftMessageTypes)(byte)(data[0] & 0xF0);
    }
    // End constructors

    // Virtual property
    public virtual SwiftMessageTypes MessageType { get; }
    // End virtual property

    /// <summary>
    /// Validate binary message
    /// </summary>
    /// <param name="msg">Raw binary message for validating</param>
    /// <returns>True-Message is valid\False-Message is invalid</returns>
    public static bool Validate(byte[] msg)
    {
      try
      {
        if (msg.Length < HeaderLength)
          return false;

        // The message kind is the high nibble of byte 0; the low nibble is not part of the type.
        SwiftMessageTypes msgType = (SwiftMessageTypes)(byte)(msg[0] & 0xF0);
        bool foundInMsgType = false;

        foreach (object mt in Enum.GetValues(typeof(SwiftMessageTypes)))
        {
          if ((SwiftMessageTypes)mt == msgType)
          {
            foundInMsgType = true;
            break;
          }
        }
        if (!foundInMsgType)
          return false;

        if (!IsCorrectMsg(msg))
          return false;

        // Parsing fully is part of validation: a message whose CRC and type are correct is still
        // rejected if it decodes to an unknown message or report.
        SwiftMessage oMsg = CreateMessage(msg);
        if ((oMsg == null) || (oMsg is SwiftUnknownMessage) || (oMsg is SwiftUnknownReport))
          return false;

        return true;
      }
      catch
      {
        return false;
      }
    }

    /// <summary>
    /// Bytes 1 and 2 hold a little-endian CRC16 taken over everything after the 3-byte header, so a
    /// header-only message is checked over zero bytes.
    /// </summary>
    private static bool IsCorrectMsg(byte[] msg)
    {
      if (msg.Length < HeaderLength)
        return false;

      int offset = 1;

      ushort storedCrc16 = SwiftFormatter.ReadLeUInt16(msg, ref offset);
      ushort calcCrc16 = (ushort)SwiftFormatter.calc_crc16(msg, HeaderLength, msg.Length - HeaderLength);

      return (storedCrc16 == calcCrc16);
    }

    /// <summary>
    /// Dump message data
    /// </summary>
    /// <remarks>Dump class members into readable string for debugging purpose</remarks>
    public override string Dump()
    {
      System.Text.StringBuilder sb = new System.Text.StringBuilder(base.Dump());
      DumpAppend(sb);
      return sb.ToString();
    }

    protected virtual void DumpAppend(System.Text.StringBuilder sb)
    {
      sb.AppendLine(string.Format("MessageType: {0}", MessageType));
    }

    /// <summary>
    /// Create SWIFT message based on received binary message
    /// </summary>
    /// <param name="data">Raw binary data</param>
    /// <returns>Instance of SWIFT message</returns>
    /// <remarks>
    /// If message type can not be recognized unknown message will be returned.
    /// Note: This function does not returned null value.
    /// </remarks>
    public static SwiftMessage CreateMessage(byte[] data)
    {
      if (!IsCorrectMsg(data))
      {
        // An empty array is replaced with a placeholder so the unknown message always has a first
        // byte to read; shorter non-empty input is passed on unchanged.
        if(data.Length == 0)
          data = new byte[] { 0xF0, 0x00, 0x00, 0x00 };

        return new SwiftUnknownMessage(data, "Invalid message CRC.");
      }

      SwiftMessageTypes msgType = (SwiftMessageTypes)(byte)(data[0] & 0xF0);
      switch (msgType)
      {
        case SwiftMessageTypes.MIXEDDATA_REQUEST:
        case SwiftMessageTypes.MIXEDDATA_REPLY:
          return SwiftDeviceOperationReply.CreateReply(data);

        case SwiftMessageTypes.MIXEDDATA_REPORT_REVERT:
        case SwiftMessageTypes.MIXEDDATA_REPORT_NOREVERT:
          return MixedDataReport.CreateMessage(data);

        case SwiftMessageTypes.MIXED_GETSET_REPLY:
          return new ReqestGetSetMessage(data);

        case SwiftMessageTypes.RAW_DATA:
          return SwiftRawDataMessage.CreateRawMessage(data);

        case SwiftMessageTypes.StandaloneEvent:
          return new SwiftExternalEventRequest(data);

        // These are recognised types that are not decoded here; they fall through to the unknown
        // message.
        case SwiftMessageTypes.RalreNexForward:
        case SwiftMessageTypes.MixeddataGroupRequest:
        case SwiftMessageTypes.SwiftIpNetworkMessage:
        case SwiftMessageTypes.PROGRAM_REQUEST:
        case SwiftMessageTypes.PROGRAM_REPLY:
        case SwiftMessageTypes.MIXED_GETSET_REQUEST:
          return new SwiftUnknownMessage(data, string.Format("Message type {0} not be handled.", msgType));

        case SwiftMessageTypes.UNKNOWN:
          return new SwiftUnknownMessage(data, string.Format("Message type {0} cannot be handled.", msgType));

        default:
          return new SwiftUnknownMessage(data, string.Format("Invalid message type: {0}.",msgType));
      }
    }

      /// <summary>
      /// Reference epoch (UTC) for device time values.
      /// </summary>
      public static readonly DateTime SwiftFirstDay = new DateTime(2012, 1, 1, 0, 0, 0, DateTimeKind.Utc);
  }
}
