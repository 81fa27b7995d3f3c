/*
 * Maps radio settings to a four-byte block: the channel, one byte packing power level, receiver
 * gain and air data rate, and two reserved zeros.
 */
using System.IO;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.Configurations.Models.Nrf
{
	public class NrfSettings : NrfSettingsBase
	{
		private const int c_iCfgBlockSize = 4;

		public static NrfSettings Parse( byte[] data, ref int index )
		{
			var res = new NrfSettings();
			var alignOffcet = index & 3;

			res.Channel = data[ index ];
			var nTmpVal = data[ index + 1 ];
			// Bits 1 and 2 give the power level, bit 0 the gain and bit 3 the data rate; the
			// masked bits are cast unshifted, so Render ORs the enum values straight back.
			res.PowerLevel = ( NrfTxPower ) ( nTmpVal & 6 );
			res.ReceiverSensitivity = ( NrfALnaGain ) ( nTmpVal & 1 );
			res.DataTransferRate = ( NrfAirDataRate ) ( nTmpVal & 8 );

			index += 4;

			index = ( index + 3 - alignOffcet ) & ~3;
			index += alignOffcet;

			return res;
		}

		public override void Render( Stream stream )
		{
			stream.WriteByte( Channel.Value );
			var nTmpVal = ( int ) PowerLevel.Value | ( int ) ReceiverSensitivity.Value | ( int ) DataTransferRate.Value;
			stream.WriteByte( ( byte ) nTmpVal );
			stream.WriteByte( 0 ); // reserved
			stream.WriteByte( 0 ); // reserved
		}
	}
}
