/*
 * Button codes stored as ushort, with explicit values that leave gaps and are not in declaration
 * order.
 */
namespace GALVETIX.Swift.WpfControls.Rule.RuleCustomControls
{
	public enum MototrboButtons : ushort
	{
		BttnOnOff = 0,
		BttnPtt = 1,
		BttnKeypad0 = 48,
		BttnKeypad1 = 49,
		BttnKeypad2 = 50,
		BttnKeypad3 = 51,
		BttnKeypad4 = 52,
		BttnKeypad5 = 53,
		BttnKeypad6 = 54,
		BttnKeypad7 = 55,
		BttnKeypad8 = 56,
		BttnKeypad9 = 57,
		BttnKeypadAstrx = 58,
		BttnKeypadGrid = 59,
		BttnSelectOk = 85,
		BttnCombinedMenuAndOk = 92,
		/// <summary>
		/// Declared before 96–98 but larger, so Enum.GetValues, which sorts by value, lists it
		/// after BttnPortableSideBottom.
		/// </summary>
		BttnHomeBack = 129,
		BttnPortableSideTopPurple = 96,
		BttnPortableSideMiddle = 97,
		BttnPortableSideBottom = 98,
		BttnRadioOrange = 148,
		BttnRadioProg1 = 160,
		BttnRadioProg2 = 161,
		BttnRadioProg3 = 162,
		BttnRadioProg4 = 163
	}
}
