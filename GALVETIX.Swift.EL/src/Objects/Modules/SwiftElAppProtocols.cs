/*
 * Byte codes for application protocols; ExtededProtocols is the top bit, 0x80.
 */
namespace GALVETIX.Swift.EL.Objects.Modules
{
	public enum SwiftElAppProtocols : byte
	{
		Reserved        = 0x00,
		RequestReply	= 0x01,
		WavetrandRx50	= 0x10,
		MotorolaSymbolCs = 0x11,
		CanLog			= 0x12,
		SwiftForwardData = 0x13,
		ExtededProtocols= 0x80,
	}
}
