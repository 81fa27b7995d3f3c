/*
 * Maps serial settings to an eight-byte little-endian block: a 16-bit baud rate register value, a
 * 16-bit timeout scaled by ten, two reserved bytes and a 16-bit maximum PDU size. The clock for
 * the register is 30 MHz here and 60 MHz in Rs232FastStmF2Settings. The static helpers convert
 * between a baud rate and the register's 12.4 fixed-point divisor, and scale timeouts. The other
 * STM32 types reuse them.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Configurations.Annotations;

namespace GALVETIX.Swift.Configurations.Models.RS232.Stm32
{
	/// <summary>
	/// Same block and parsing, with a 60 MHz clock for the baud register.
	/// </summary>
	public class Rs232FastStmF2Settings : Rs232StmF2Settings
	{
		[UsedImplicitly]
		public Rs232FastStmF2Settings()
		{
			PortClk = 60000000;
		}

		public Rs232FastStmF2Settings( byte[] data, ref int index )
			: base( data, ref index, 60000000 )
		{
		}
	}
	[XmlInclude(typeof(Rs232FastStmF2Settings))]
	public class Rs232StmF2Settings : RS232SettingsBase
	{
		[UsedImplicitly]
		public Rs232StmF2Settings()
		{
			PortClk = 30000000;
		}

		public Rs232StmF2Settings( byte[] data, ref int index )
			: this( data, ref index, 30000000 )
		{
		}

		public Rs232StmF2Settings( byte[] data, ref int index, int portClk )
		{
			PortClk = portClk;
			var alignOffcet = index & 3;

			var brr = SwiftFormatter.ReadLeUInt16( data, ref index );
			BaudRate = NormalisedBaudRate( __BAUD( __DIV( brr ), PortClk) );
			TimeOut = __TIME_OUT( SwiftFormatter.ReadLeUInt16( data, ref index ), BaudRate.Value );
			index += 2; //skip reserved

			MaxPduSize = SwiftFormatter.ReadLeUInt16( data, ref index );
			
			// Eight bytes are read, a multiple of four, so index does not move further.
			index = ( index + 3 - alignOffcet ) & ~3;
			index += alignOffcet;
		}

		protected int PortClk { get; set; }

		public override Rs232StmF2Modes[] Modes
		{
			get { return null; }
		}

		public override void Render( Stream stream )
		{
			var brr = __BRR(__DIV((uint)BaudRate.Value, PortClk));
			SwiftFormatter.WriteLeUInt16( stream, brr );
			SwiftFormatter.WriteLeUInt16( stream, __TIME_OUT(TimeOut.Value, BaudRate.Value ) );
			stream.WriteByte( 0 ); //reserved
			stream.WriteByte( 0 ); //reserved

			SwiftFormatter.WriteLeUInt16( stream, ( ushort ) MaxPduSize.Value );
		}

		/// <summary>
		/// Packs the integer part into the upper 12 bits and the fraction, truncated to sixteenths,
		/// into the low 4. Example: 30 MHz and 115200 give 16.276, so mantissa 16 and fraction 4,
		/// which makes 260.
		/// </summary>
		internal static ushort __BRR(float div)
		{
			var mantissa = ( int )div;
			var fraction = ( int )( ( div - mantissa ) * 16);
			return (ushort)( (mantissa << 4) | ( fraction & 15 ) );
		}

		internal static float __DIV( uint baud, float portClk )
		{
			return portClk / ( 16 * baud );
		}

		internal static float __DIV( ushort wBRR )
		{
			var mantissa = wBRR >> 4;
			var fraction = wBRR & 15;
			// Example: 260 gives 16 + 4/16 = 16.25, and __BAUD then gives ceil(30000000 / 260) =
			// 115385.
			return fraction / 16.0f + mantissa;
		}

		internal static uint __BAUD( float div, float portClk )
		{
			return ( uint )Math.Ceiling( portClk / ( 16.0f * div ) );
		}

		internal static uint __TIME_OUT(ushort val, RS232BaudRate baudRate)
		{
			// Divides by ten, truncating, and raises anything below 20 to 20, so a parsed timeout
			// is always at least 20.
			var nVal = val / 10;
			if ( nVal < 20 ) nVal = 20;

			return ( uint ) nVal;
		}

		internal static ushort __TIME_OUT(uint val, RS232BaudRate baudRate)
		{
			// Multiplies by ten and clamps the result to 2..65535. Example: 25 becomes 250, which
			// __TIME_OUT(ushort) turns back into 25.
			var nVal = val * 10.0;
			if ( nVal < 2 ) nVal = 2;
			if ( nVal > ushort.MaxValue ) nVal = ushort.MaxValue;

			return ( ushort ) nVal;
		}
	}
}
