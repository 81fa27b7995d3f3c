/*
 * Flags for main special-machinery states, each carrying a resource key equal to its name. Every
 * member is a single bit, so a combined value such as 0x03 means BrushTurnedOn and
 * WaterSupplyTurnedOn together.
 */
using System;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Objects.Modules.CanLogModule.Attributes;

namespace GALVETIX.Swift.EL.Objects.Modules.CanLogModule
{
	[Flags]
	[UsedInUI]
	[System.Xml.Serialization.XmlType(Namespace = "GALVETIX.Swift.EL.Objects.Modules.CanLogModule")]
	public enum CanLogSpecialMachineryMainStates : uint
	{
		[LocalizByResource("BrushTurnedOn")]				BrushTurnedOn = 0x01,
		[LocalizByResource("WaterSupplyTurnedOn")]			WaterSupplyTurnedOn	= 0x02,
		[LocalizByResource("Hoover")]						Hoover = 0x04,
		[LocalizByResource("UnloadingHopper")]				UnloadingHopper	= 0x08,
		[LocalizByResource("HighPressureWasher")]			HighPressureWasher = 0x010,
		[LocalizByResource("DispersionTurnedOn")]			DispersionTurnedOn = 0x020,
		[LocalizByResource("LowTankLevel")]					LowTankLevel = 0x040,
		/// <summary>
		/// Bits 0x80 and 0x100 have no member, so a value with them set has no name here.
		/// </summary>
		[LocalizByResource("LowLevelsWaterTank")]			LowLevelsWaterTank = 0x200,
		[LocalizByResource("TurningBackHydraulics")]		TurningBackHydraulics = 0x400,
		[LocalizByResource("StandaloneEngineStarted")]		StandaloneEngineStarted	= 0x0800,
		/// <summary>
		/// The four joystick directions take separate bits, 0x1000 to 0x8000, so two directions can
		/// be set at once.
		/// </summary>
		[LocalizByResource("JoystickRight")]				JoystickRight = 0x01000,
		[LocalizByResource("JoystickLeft")]					JoystickLeft = 0x2000,
		[LocalizByResource("JoystickForward")]				JoystickForward	= 0x4000,
		[LocalizByResource("Joystickbackward")]				Joystickbackward = 0x8000,
		[LocalizByResource("UnloadingAugerError")]			UnloadingAugerError	= 0x10000,
		[LocalizByResource("OperatorAbsent")]				OperatorAbsent = 0x20000,
		[LocalizByResource("CloggingStraw")]				CloggingStraw = 0x40000,
		[LocalizByResource("WaterInFuel")]					WaterInFuel	= 0x80000,
		[LocalizByResource("CleaningFanRpms")]				CleaningFanRpms	= 0x100000,
		[LocalizByResource("DrumRpms")]						DrumRpms = 0x200000,
		/// <summary>
		/// Bits 0x400000 and 0x800000 have no member either, and this range continues from bit 24.
		/// </summary>
		[LocalizByResource("CloggedEngineOilFilter")]		CloggedEngineOilFilter = 0x01000000, 
		[LocalizByResource("CloggedFuelFilter")]			CloggedFuelFilter = 0x2000000,
		[LocalizByResource("CloggedAirFilter")]				CloggedAirFilter = 0x04000000,
		[LocalizByResource("OverheatedHydraulicOilSuspension")]	OverheatedHydraulicOilSuspension = 0x8000000,
		[LocalizByResource("OverheatedOilHydraulicRams")]		OverheatedOilHydraulicRams = 0x10000000,
		[LocalizByResource("EmergencyEngineOilPressure")]		EmergencyEngineOilPressure = 0x20000000,
		[LocalizByResource("EmergencyCoolantLevel")]			EmergencyCoolantLevel = 0x40000000,
		/// <summary>
		/// 0x80000000 is bit 31 and lies above int.MaxValue, which is why the enum needs the uint
		/// base type.
		/// </summary>
		[LocalizByResource("OverflowSectionHydraulicUnit")]		OverflowSectionHydraulicUnit = 0x80000000,
	}
}
