/*
 * Enums for CAN log capacity dividers and crash-control states, serialized under the CanLogModule
 * XML namespace.
 */
using System;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Objects.Modules.CanLogModule;
using GALVETIX.Swift.EL.Objects.Modules.CanLogModule.Attributes;

namespace GALVETIX.Swift.EL.Objects.Modules.CanLogModule.Enumes
{

	[System.Xml.Serialization.XmlType(Namespace = "GALVETIX.Swift.EL.Objects.Modules.CanLogModule")]
	public enum CanLogCapacityDivider : uint
	{
		/// <summary>
		/// Each divider value is 100 times its localized label, from 100000 for "1000" down to 100
		/// for "1", with a factor of 10 between neighbours. Unlike the enum below, this one has no
		/// Flags attribute.
		/// </summary>
		[LocalizByResource("1000")]   XX000 = 100000,
		[LocalizByResource("100")]    XXX00 = 10000,
		[LocalizByResource("10")]	  XXXX0 = 1000,
		[LocalizByResource("1")]      XXXXX = 100,
	}

	[UsedInUI]
	[Flags]
	[System.Xml.Serialization.XmlType(Namespace = "GALVETIX.Swift.EL.Objects.Modules.CanLogModule")]
	public enum CanLogCrashControlStates : uint
	{
		/// <summary>
		/// RightSeatBelt and LeftSeatBelt are declared first but hold 0x40 and 0x80; the order in
		/// source changes no values, and Enum.GetValues returns members sorted by value, so
		/// ReadyToDrive (0x01) comes first.
		/// </summary>
		[LocalizByResource("RightSeatBelt")]			RightSeatBelt = 0x40,
		[LocalizByResource("LeftSeatBelt")]				LeftSeatBelt = 0x80,
		[LocalizByResource("ReadyToDrive")]				ReadyToDrive = 0x01,
		[LocalizByResource("CruiseControl")]			CruiseControl = 0x02,
		[LocalizByResource("RetarderAutomatic")]		RetarderAutomatic = 0x04,
		[LocalizByResource("RetarderManual")]			RetarderManual = 0x08,
		[LocalizByResource("AirConditioningIncluded")]	AirConditioningIncluded = 0x10,
		[LocalizByResource("EspWarning")]				EspWarning = 0x100,
		[LocalizByResource("GlowPlugsOn")]				GlowPlugsOn = 0x200,
		[LocalizByResource("CheckAirFilter")]			CheckAirFilter = 0x400,
		[LocalizByResource("EpcWarning")]				EpcWarning = 0x800,
		[LocalizByResource("ParkingLigths")]			ParkingLigths = 0x1000,
		[LocalizByResource("HeadLigths")]				HeadLigths = 0x2000,
		[LocalizByResource("BeamHeadLigths")]			BeamHeadLigths = 0x4000,
		/// <summary>
		/// Bit 0x8000 has no member, so the values jump from 0x4000 to 0x10000.
		/// </summary>
		[LocalizByResource("CheckEngine")]				CheckEngine = 0x10000,
		[LocalizByResource("CheckLamps")]				CheckLamps = 0x20000,
		[LocalizByResource("CheckWeels")]				CheckWeels = 0x40000,
		[LocalizByResource("CheckBrakes")]				CheckBrakes = 0x80000,
		[LocalizByResource("Warning")]					Warning = 0x100000,
		[LocalizByResource("CheckAbs")]					CheckAbs = 0x200000,
		[LocalizByResource("LowFuleLevel")]				LowFuleLevel = 0x400000,
		/// <summary>
		/// Bit 0x800000 is also skipped, and Error starts the top group at 0x1000000.
		/// </summary>
		[LocalizByResource("Error")]					Error = 0x1000000,
		[LocalizByResource("LowOilPressure")]			LowOilPressure = 0x2000000,
		[LocalizByResource("EngineOverheat")]			EngineOverheat = 0x4000000,
		[LocalizByResource("BrakesError")]				BrakesError = 0x8000000,
		[LocalizByResource("AccumulatorChargerError")]	AccumulatorChargerError = 0x10000000,
		[LocalizByResource("AirbagsError")]				AirbagsError = 0x20000000,
	}
}
