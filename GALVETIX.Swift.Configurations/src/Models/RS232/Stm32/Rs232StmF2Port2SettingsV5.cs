/*
 * V5 serial settings whose baud register value is computed from a 60 MHz clock in both
 * constructors.
 */
using GALVETIX.Swift.Configurations.Annotations;

namespace GALVETIX.Swift.Configurations.Models.RS232.Stm32
{
	public class Rs232StmF2Port2SettingsV5 : Rs232StmF2SettingsV5
	{
		[UsedImplicitly]
		public Rs232StmF2Port2SettingsV5()
		{
			PortClk = 60000000;
		}

		public Rs232StmF2Port2SettingsV5( byte[] data, ref int index )
			: base( data, ref index, 60000000 )
		{
		}
	}
}
