/*
 * Byte codes for PIO state requests: get is 1 and set is 2.
 */
namespace GALVETIX.Swift.EL.Objects.Modules
{
	public enum SwiftElRequestTypes : byte
	{
		PioGetState = 0x01,
		PioSetState = 0x02,
	}
}
