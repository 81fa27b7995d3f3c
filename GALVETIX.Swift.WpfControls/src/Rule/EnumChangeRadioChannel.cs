/*
 * Increment is one and Decrement is two, so zero matches no member.
 */
namespace GALVETIX.Swift.WpfControls.Rule
{
	public enum EnumChangeRadioChannel
	{
		Increment = 1,
		Decrement = 2,
	}
}
