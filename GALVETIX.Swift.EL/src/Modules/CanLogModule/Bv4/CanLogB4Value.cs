/*
 * Abstract base for value messages of the version-4 CAN log protocol; each concrete value type
 * supplies only its own post-read step through ProcessValue. GetParser builds a handler that fires
 * when the command register equals this message's opcode, reads an integer from the stream into a
 * fresh register, and then appends whatever function the subclass returns for that register.
 * GetTxBuffer builds the outgoing form: two fixed bytes, the opcode translated to its event type,
 * then the value, both packed as uintvar. Property change notification is exposed for bound views.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using GALVETIX.Swift.EL.Annotations;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Enums.GlobalVariable;
using GALVETIX.Swift.EL.Extensions;
using GALVETIX.Swift.EL.Extentions.UserDataManagement;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Modules.CanLogModule.Bv4.Enums;
using GALVETIX.Swift.EL.Modules.CanLogModule.Pv1.Enums;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;

namespace GALVETIX.Swift.EL.Modules.CanLogModule.Bv4
{
	/// <summary>
	/// Lets XmlSerializer write and read these derived types when they are held through a
	/// CanLogB4Value reference.
	/// </summary>
	[System.Xml.Serialization.XmlInclude( typeof( CanLogB4SecurityValue ) )]
	[System.Xml.Serialization.XmlInclude( typeof( CanLogB4OdometerValue ) )]
	[System.Xml.Serialization.XmlInclude( typeof( CanLogB4FuelLevelValueL ) )]
	[System.Xml.Serialization.XmlInclude( typeof( CanLogB4FuelLevelValueP ) )]
	[System.Xml.Serialization.XmlInclude( typeof( CanLogB4FuelExpenseValue ) )]
	public abstract class CanLogB4Value : CanLogB4Message, INotifyPropertyChanged
	{
		#region Definitions and Enumerators
		private const byte c_protocolVersion = 4;
		#endregion

		#region Abstract Methods
		/// <summary>
		/// Receives the register that holds the value just read; returning null adds nothing to the
		/// handler.
		/// </summary>
		protected abstract SwiftElFunction ProcessValue( TGlobalRWVariable valueReg );
		#endregion

		#region Constructor & Destructor
		protected CanLogB4Value( CanLogV4Opcodes opcode ) : base( opcode )
		{
		}
		#endregion

		#region Methods
		internal virtual SwiftElHandler GetParser( SwiftElGlobalVariable cmdReg, SwiftElGlobalVariable lenReg, out TGlobalRWVariable resultReg )
		{
			var handler = new SwiftElHandler
			{
				Name = Owner.CreateStrongName( Opcode.ToString() ),
				SwiftConditions = { cmdReg.ElConEqual( (uint)(short)Opcode ) },
				SwiftFuns = { Owner.StreamReadInt( lenReg, out resultReg ) }
			};

			// Must run after the initializer, because resultReg is only assigned by StreamReadInt
			// inside it.
			SwiftElFunction function = ProcessValue( resultReg );

			// A null function is skipped, so the handler then only reads the value.
			if ( function != null )
				handler.SwiftFuns.Add( function );

			return handler;
		}

		internal SwiftElTxBuffer GetTxBuffer( TGlobalRWVariable valueReg )
		{
			var buffer = new SwiftElTxBuffer();

			buffer.WriteStream( (byte)0x12 );
			buffer.WriteStream( (byte)0x04 );
			// The opcode is translated by convert_type, so an opcode without a mapping throws here
			// before the buffer is returned.
			buffer.WriteStream( (uint)convert_type( Opcode ), TPackAlgorithm.Uintvar );
			buffer.WriteStream( valueReg, TPackAlgorithm.Uintvar );
			buffer.Resize();

			return buffer;
		}

		/// <summary>
		/// Both AdBlue opcodes collapse to one event type, while the two fuel level opcodes keep
		/// distinct event types.
		/// </summary>
		private CanLogEventTypes convert_type( CanLogV4Opcodes eventType )
		{
			switch ( eventType )
			{
				case CanLogV4Opcodes.MotorHours:
					return CanLogEventTypes.MotorHours;
				case CanLogV4Opcodes.Odometer:
					return CanLogEventTypes.Odometer;
				case CanLogV4Opcodes.FuelExpense:
					return CanLogEventTypes.FuelExpense;
				case CanLogV4Opcodes.FuelLevelP:
					return CanLogEventTypes.FuelLevel;
				case CanLogV4Opcodes.FuelLevelL:
					return CanLogEventTypes.FuelLevelLiters;
				case CanLogV4Opcodes.Rpm:
					return CanLogEventTypes.Rpm;
				case CanLogV4Opcodes.Temperature:
					return CanLogEventTypes.Temperature;
				case CanLogV4Opcodes.Speed:
					return CanLogEventTypes.Speed;
				case CanLogV4Opcodes.Axis1Payload:
					return CanLogEventTypes.Axis1Payload;
				case CanLogV4Opcodes.Axis2Payload:
					return CanLogEventTypes.Axis2Payload;
				case CanLogV4Opcodes.Axis3Payload:
					return CanLogEventTypes.Axis3Payload;
				case CanLogV4Opcodes.Axis4Payload:
					return CanLogEventTypes.Axis4Payload;
				case CanLogV4Opcodes.Axis5Payload:
					return CanLogEventTypes.Axis5Payload;
				case CanLogV4Opcodes.AdBlueLevelP:
				case CanLogV4Opcodes.AdBlueLevelL:
					return CanLogEventTypes.AdBlueLevel;
				case CanLogV4Opcodes.EngineLoad:
					return CanLogEventTypes.EngineLoad;
				case CanLogV4Opcodes.SecurityFlags:
					return CanLogEventTypes.Security;
				// Fails loudly for any opcode added to the enum but not mapped here.
				default: throw new ArgumentOutOfRangeException( nameof( eventType ), eventType, $"You forget to add the type converter for {eventType}" );
			}
		}
		#endregion

		#region Events
		public event PropertyChangedEventHandler PropertyChanged;

		[NotifyPropertyChangedInvocator]
		protected virtual void OnPropertyChanged( [CallerMemberName] string propertyName = null )
		{
			// With no subscribers the event is null, and the call is skipped instead of throwing.
			PropertyChanged?.Invoke( this, new PropertyChangedEventArgs( propertyName ) );
		}
		#endregion
	}
}
