/*
 * Maps serial settings to two little-endian 16-bit words: a baud rate register value computed for
 * a 36 MHz clock, and the timeout scaled by ten. The conversions come from the Rs232StmF2Settings
 * helpers.
 */
using System.IO;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.Configurations.Models.RS232.Stm32
{
	public class RS232StmV1Settings : RS232SettingsBase
	{
		private const int c_pclk = 36000000;//= 36MHz

		public override Rs232StmF2Modes[] Modes
		{
			get { return null; }
		}

		public static RS232StmV1Settings Parse( byte[] data, ref int index )
		{
			var res = new RS232StmV1Settings();

			var alignOffcet = index & 3;

			var nTmpVal = SwiftFormatter.ReadLeUInt16( data, ref index );
			res.BaudRate = NormalisedBaudRate( Rs232StmF2Settings.__BAUD( Rs232StmF2Settings.__DIV( nTmpVal ), c_pclk ) );
			res.TimeOut = Rs232StmF2Settings.__TIME_OUT( SwiftFormatter.ReadLeUInt16( data, ref index ), res.BaudRate.Value );

			index = ( index + 3 - alignOffcet ) & ~3;
			index += alignOffcet;

			return res;
		}

		public override void Render( Stream stream )
		{
			// Example: 115200 at 36 MHz gives divisor 19.53, stored as mantissa 19 and fraction 8,
			// so 312.
			var brr = Rs232StmF2Settings.__BRR(Rs232StmF2Settings.__DIV( ( uint ) BaudRate.Value, c_pclk ));
			SwiftFormatter.WriteLeUInt16( stream, brr );
			SwiftFormatter.WriteLeUInt16( stream, Rs232StmF2Settings.__TIME_OUT( TimeOut.Value, BaudRate.Value ) );
		}
	}
}
