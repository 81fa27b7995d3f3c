/*
 * Flags for extended special-machinery states; each member is one bit, from 0x1 to 0x200, so any
 * set of them can be combined.
 */
using System;

namespace GALVETIX.Swift.EL.Objects.Modules.CanLogModule
{
	[Flags]
	[System.Xml.Serialization.XmlType(Namespace = "GALVETIX.Swift.EL.Objects.Modules.CanLogModule")]
	public enum CanLogSpecialMachineryExtStates : uint
	{
		BacklashThreshingDrum = 1,
		GrainTankOpen = 2,
		GrainHopper100 = 4,
		GrainHopper70 = 8,
		CloggedFilterHydraulicOil = 0x10,
		LowOilPressureHydraulicSystem = 0x20,
		LowHydraulicOilLevel = 0x40,
		CloggedFilterHydraulicBrakes = 0x80,
		ThreshingDrumTurnedOn = 0x100,
		UnloadingPipeTurnedOn = 0x200,
	}
}
