/*
 * Uses the Rs232StmF2Settings block layout, but the first reserved byte holds the port mode. The
 * clock defaults to 30 MHz, and subclasses pass another clock through the three-argument
 * constructor. Modes offers Disabled and Enabled.
 */
using System.IO;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Configurations.Annotations;

namespace GALVETIX.Swift.Configurations.Models.RS232.Stm32
{
	public class Rs232StmF2SettingsV5 : RS232SettingsBase
	{
		[UsedImplicitly]
		public Rs232StmF2SettingsV5()
		{
			PortClk = 30000000;
		}

		public Rs232StmF2SettingsV5( byte[] data, ref int index )
			: this( data, ref index, 30000000 )
		{
		}

		public Rs232StmF2SettingsV5( byte[] data, ref int index, int portClk )
		{
			PortClk = portClk;
			var alignOffcet = index & 3;

			var brr = SwiftFormatter.ReadLeUInt16( data, ref index );
			BaudRate = NormalisedBaudRate( Rs232StmF2Settings.__BAUD( Rs232StmF2Settings.__DIV( brr ), PortClk ) );
			TimeOut = Rs232StmF2Settings.__TIME_OUT( SwiftFormatter.ReadLeUInt16( data, ref index ), BaudRate.Value );
			// The raw byte is cast to the mode without any check against Modes.
			Mode = ( Rs232StmF2Modes ) data[ index++ ];
			index += 1; //skip reserved

			MaxPduSize = SwiftFormatter.ReadLeUInt16( data, ref index );
			
			index = ( index + 3 - alignOffcet ) & ~3;
			index += alignOffcet;
		}

		protected int PortClk { get; set; }

		public override Rs232StmF2Modes[] Modes
		{
			get { return new[] { Rs232StmF2Modes.Disabled, Rs232StmF2Modes.Enabled }; }
		}

		public override void Render( Stream stream )
		{
			var brr = Rs232StmF2Settings.__BRR(Rs232StmF2Settings.__DIV((uint)BaudRate.Value, PortClk));
			SwiftFormatter.WriteLeUInt16( stream, brr );
			SwiftFormatter.WriteLeUInt16( stream, Rs232StmF2Settings.__TIME_OUT(TimeOut.Value, BaudRate.Value ) );
			// Render reads BaudRate, TimeOut, Mode and MaxPduSize through Value, so each must be
			// set. The cast keeps only the low 16 bits of MaxPduSize.
			stream.WriteByte( (byte)Mode.Value );
			stream.WriteByte( 0 ); //reserved

			SwiftFormatter.WriteLeUInt16( stream, ( ushort ) MaxPduSize.Value );
		}
	}
}
