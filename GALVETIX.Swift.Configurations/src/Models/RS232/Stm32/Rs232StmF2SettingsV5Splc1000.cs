/*
 * V5 serial settings at 30 MHz whose Modes adds Modbus to Disabled and Enabled; the layout and
 * parsing are those of Rs232StmF2SettingsV5.
 */
using GALVETIX.Swift.Configurations.Annotations;

namespace GALVETIX.Swift.Configurations.Models.RS232.Stm32
{
	public class Rs232StmF2SettingsV5Splc1000 : Rs232StmF2SettingsV5
	{
		[UsedImplicitly]
		public Rs232StmF2SettingsV5Splc1000()
		{
			PortClk = 30000000;
		}

		public Rs232StmF2SettingsV5Splc1000( byte[] data, ref int index )
			: base( data, ref index, 30000000 )
		{
		}

		public override Rs232StmF2Modes[] Modes
		{
			get
			{
				return new[]
				{
					Rs232StmF2Modes.Disabled,
					Rs232StmF2Modes.Enabled,
					Rs232StmF2Modes.Modbus,
				};
			}
		}
	}
}
