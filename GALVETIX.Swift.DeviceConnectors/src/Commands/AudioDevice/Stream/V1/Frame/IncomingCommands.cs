/*
 * Byte codes of the commands the radio sends to the PC in the V1 audio stream. Every code except
 * the three failure codes, which lie in the range 0x40 to 0x4F, has its high bit set.
 */
namespace GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice.Stream.V1.Frame
{
    public enum IncomingCommands : byte
    {
        // Радио -> PC
        CallBroadcastAudio 			= 0x81,
        CallTransmitEnded 			= 0x83,
        CallIncomingAudio 			= 0xc1,
        CallEnded 					= 0xc3,
        CallInitiated				= 0xc4,
        CallIncomingEnded 			= 0xc5,
        NoAck 						= 0xc6,
        CallInHangTime 				= 0xc7,
        IncomingCallRing 			= 0xce,

        CallFunctionTerminateFail	= 0x40,
        CallOutgoingAudioFail		= 0x41,
        InvalidFunction				= 0x4F,

        CallFunctionTerminated 		= 0x80,
        OutgoingCallRing 			= 0x8e
    }
}
