namespace GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice.Stream.V1.Frame
{
    /// <summary>
    /// For example, CallOutgoingAudio 0x01 is answered by 0x81 on success and 0x41 on failure.
    /// </summary>
    public enum OutgoingCommands : byte
    {
        // PC -> Радио
        // Команды общие для аудио от/к радиста
        CallFunctionTerminate 		= 0x00,

        CallOutgoingAudio 			= 0x01,
        CallTransmitCease 			= 0x03
    }
}
