/*
 * Maps serial settings to six little-endian 32-bit words: a clock value, a baud divisor, a word
 * packing parity, stop bits and character length, then timeout, guard time and maximum PDU size.
 * The baud rate is stored as a divisor of the clock and recovered by dividing back. Modes is null
 * for this type.
 */
using System.IO;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Configurations.Models.RS232.Stm32;

namespace GALVETIX.Swift.Configurations.Models.RS232
{
	public class RS232At7xSettings : RS232SettingsBase
	{
		/// <summary>
		/// Render uses this default clock unless Parse has replaced it with the value read from the
		/// block.
		/// </summary>
		private uint m_iPllClock = 47923200;

		public override Rs232StmF2Modes[] Modes
		{
			get { return null; }
		}

		public static RS232At7xSettings Parse( byte[] data, ref int index )
		{
			var res = new RS232At7xSettings();

			var alignOffcet = index & 3;

			res.m_iPllClock = SwiftFormatter.ReadLeUInt32( data, ref index );
			// Example: clock 47923200 and divisor 26 give 47923200 / 416 = 115200, which
			// NormalisedBaudRate matches to a listed rate within 1%. A zero divisor throws.
			res.BaudRate = NormalisedBaudRate( res.m_iPllClock / ( 16 * SwiftFormatter.ReadLeUInt32( data, ref index ) ) );

			var nTmpVal = SwiftFormatter.ReadLeUInt32( data, ref index );
			// Parity sits in bits 9 to 11, stop bits in bits 12 and 13, character length in bits 6
			// and 7; the values stay unshifted.
			res.ParityType = ( RS232ParityType ) ( nTmpVal & 0x0e00 );
			res.NumberOfStopBits = ( RS232NumberOfStopBits ) ( nTmpVal & 0x3000 );
			res.CharacterLength = ( RS232CharacterLength ) ( nTmpVal & 0xc0 );

			res.TimeOut = SwiftFormatter.ReadLeUInt32( data, ref index );
			res.TimeGuard = SwiftFormatter.ReadLeUInt32( data, ref index );
			res.MaxPduSize = SwiftFormatter.ReadLeUInt32( data, ref index );

			index = ( index + 3 - alignOffcet ) & ~3;
			index += alignOffcet;

			return res;
		}

		public override void Render( Stream stream )
		{
			SwiftFormatter.WriteLeUInt32( stream, m_iPllClock );
			// Integer division: 47923200 / 16 / 115200 gives 26, the divisor Parse reads back.
			SwiftFormatter.WriteLeUInt32( stream, m_iPllClock / 16 / ( uint ) BaudRate.Value );
			var parityType = ( uint ) ParityType.Value | ( uint ) NumberOfStopBits.Value | ( uint ) CharacterLength.Value;
			SwiftFormatter.WriteLeUInt32( stream, parityType );
			SwiftFormatter.WriteLeUInt32( stream, TimeOut.Value );
			SwiftFormatter.WriteLeUInt32( stream, TimeGuard.Value );
			SwiftFormatter.WriteLeUInt32( stream, MaxPduSize.Value );
		}

	}
}
