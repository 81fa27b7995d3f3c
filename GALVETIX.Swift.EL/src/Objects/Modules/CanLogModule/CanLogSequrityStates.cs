/*
 * Flags for CAN log security states, each tagged with a resource key that matches its name.
 */
using System;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Objects.Modules.CanLogModule.Attributes;

namespace GALVETIX.Swift.EL.Objects.Modules.CanLogModule
{
	[Flags]
	[UsedInUI]
	[System.Xml.Serialization.XmlType(Namespace = "GALVETIX.Swift.EL.Objects.Modules.CanLogModule")]
	public enum CanLogSequrityStates : uint
	{
		/// <summary>
		/// LockedRemote to Sleep are not single bits: 0x03 equals 0x01|0x02 and 0x07 equals
		/// 0x03|0x04, so a flag test such as HasFlag(LockedRemote) is also true for
		/// TrunckUnlockedRemote and Sleep.
		/// </summary>
		[LocalizByResource("LockedRemote")]					LockedRemote = 0x01,
		[LocalizByResource("UnlockedRemote")]				UnlockedRemote = 0x02,
		[LocalizByResource("TrunckUnlockedRemote")]			TrunckUnlockedRemote = 0x03,
		[LocalizByResource("CarAlarmReinit")]				CarAlarmReinit = 0x04,
		[LocalizByResource("Sleep")]						Sleep = 0x07,
		/// <summary>
		/// From 0x100 upward each member is its own bit, up to 0x400000, and none of them overlaps
		/// the low byte used above.
		/// </summary>
		[LocalizByResource("DriverDoorOpen")]				DriverDoorOpen = 0x100,
		[LocalizByResource("PassangerDoorsOpen")]			PassangerDoorsOpen = 0x200,
		[LocalizByResource("TrunkOpen")]					TrunkOpen = 0x400,
		[LocalizByResource("HoodOpen")]						HoodOpen = 0x800,
		[LocalizByResource("HandBrake")]					HandBrake = 0x1000,
		[LocalizByResource("FootBrake")]					FootBrake = 0x2000,
		[LocalizByResource("EngineWork")]					EngineWork = 0x4000,
		[LocalizByResource("HeaterWork")]					HeaterWork = 0x8000,
		[LocalizByResource("EngineOn")]						EngineOn = 0x10000,
		[LocalizByResource("CarAlarm")]						CarAlarm = 0x20000,
		[LocalizByResource("CarAlarmOn")]					CarAlarmOn = 0x40000,
		[LocalizByResource("EngineKey")]					EngineKey = 0x80000,
		[LocalizByResource("EngineStart")]					EngineStart = 0x100000,
		[LocalizByResource("FrontPassengerDoorOpen")]       FrontPassengerDoorOpen = 0x200000,
		[LocalizByResource("RearPassengerDoorsOpen")]		RearPassengerDoorsOpen = 0x400000,
	}
}
