using System.Text;

namespace GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios
{
  /// <summary>
  /// A device operation reply (message type MIXEDDATA_REPLY); the frame is described on
  /// SwiftDeviceOperationMessage. An operation with no reply class of its own gives this class,
  /// with the payload as received.
  /// </summary>
  public class SwiftDeviceOperationReply : SwiftDeviceOperationMessage
  {
    /// <summary>
    /// Keeps the received frame as it is. CreateReply uses this class for opcodes that have no
    /// reply class of their own.
    /// </summary>
    public SwiftDeviceOperationReply(byte[] data) : base(data)
    {
    }

    /// <summary>
    /// Picks the reply class by the opcode in byte 3; Error (0) gives the error reply.
    /// </summary>
    public static SwiftDeviceOperationReply CreateReply(byte[] data)
    {
      // data must reach past HeaderLength, or the index throws, and a null array throws
      // NullReferenceException. Any byte converts to SwiftOpcodes, so a value without a case lands
      // in default.
      switch ((SwiftOpcodes)data[HeaderLength])
      {
        case SwiftOpcodes.Error:
          return new SwiftDeviceOperationErrorReply(data);
        // Both history opcodes build the same reply class.
        case SwiftOpcodes.GetHistory:
        case SwiftOpcodes.GetHistoryWithSpeed:
          return new History.SwiftDeviceHistoryReply(data);
        case SwiftOpcodes.EmulationModeOn:
          return new DeviceOperatios.SwiftDeviceEmulationModeOnReply(data);
        case SwiftOpcodes.ReadOrWriteDeviceInfo:
          return new DeviceOperatios.SwiftDeviceInfoReply(data);
        case SwiftOpcodes.GetDateTime:
          return new DeviceOperations.SwiftDeviceGetDateTimeReply(data);
        case SwiftOpcodes.ReadConfiguration:
          return new DeviceOperatios.Configuration.SwiftDeviceReadConfigurationReply(data);
        case SwiftOpcodes.WriteConfiguration:
          return new DeviceOperatios.Configuration.SwiftDeviceWriteConfigurationReply(data);
        // EraseGeoCfg builds SwiftDeviceEraseWriteGeoCfgReply, which is a different class from the
        // one used for WriteGeoCfg.
        case SwiftOpcodes.EraseGeoCfg:
          return new DeviceOperatios.EventLogic.SwiftDeviceEraseWriteGeoCfgReply(data);
        case SwiftOpcodes.WriteGeoCfg:
          return new DeviceOperatios.EventLogic.SwiftDeviceWriteGeoCfgReply(data);
        case SwiftOpcodes.ExecuteGeoCfg:
          return new DeviceOperatios.EventLogic.SwiftDeviceExecuteGeoCfgReply(data);
        case SwiftOpcodes.WriteElConfiguration:
          return new DeviceOperatios.EventLogic.SwiftDeviceWriteElCfgReply(data);
        case SwiftOpcodes.ReadExternalMemory:
          return new DeviceOperatios.ExternalMemory.SwiftDeviceReadExtMemReply(data);
        case SwiftOpcodes.PostEraseExternalMemory:
          return new DeviceOperatios.ExternalMemory.SwiftDevicePostEraseExtMemReply(data);
        case SwiftOpcodes.EraseUserDataSector:
          return new DeviceOperatios.ExternalMemory.SwiftDeviceEraseUserDataReply(data);
        case SwiftOpcodes.ReadUserData:
          return new DeviceOperatios.ExternalMemory.SwiftDeviceReadUserDataReply(data);
        case SwiftOpcodes.WriteUserData:
          return new DeviceOperatios.ExternalMemory.SwiftDeviceWriteUserDataReply(data);
        case SwiftOpcodes.ReadLogFile:
          return new DeviceOperatios.Log.SwiftDeviceReadLogFileReply(data);
        case SwiftOpcodes.WriteFirmwareToBuffer:
          return new DeviceOperatios.Firmware.SwiftDeviceWriteFirmwareReply(data);
        case SwiftOpcodes.WriteExtSizeFirmware:
          return new DeviceOperatios.Firmware.SwiftDeviceWriteExtFirmwareReply(data);
        case SwiftOpcodes.GetHistoryByTick:
          return new DeviceOperatios.History.SwiftDeviceHistoryByTickReply(data);
        case SwiftOpcodes.GetDeviceSessions:
          return new DeviceOperatios.History.DeviceSessionsReply(data);
        case SwiftOpcodes.GetAudioFile:
          return new DeviceOperatios.PlayAudio.AudioFileReply(data);
        case SwiftOpcodes.GetAudioHeaders:
          return new DeviceOperatios.PlayAudio.AudioHeadersReply(data);
        case SwiftOpcodes.SwiftFsList:
          return new FileSystem.SwiftFsListReplyMessage(data);
        case SwiftOpcodes.SwiftFsRetrive:
          return new FileSystem.SwiftFsRetriveReplyMessage(data);
        case SwiftOpcodes.SwiftFsStore:
          return new FileSystem.SwiftFsStoreReplyMessage(data);
        case SwiftOpcodes.SwiftFsDelete:
          return new FileSystem.SwiftFsDeleteReplyMessage(data);
        // A new reply class is used only once its opcode has a case above. Until then its replies
        // arrive as this base class with the raw payload.
        default:
          return new SwiftDeviceOperationReply(data);
      }
    }
  }
}
