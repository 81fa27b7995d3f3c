using System;

namespace GALVETIX.Swift.EL.Objects.Modules.CanLogModule
{
	/// <summary>
	/// Events extended types (Extended Value).
	/// </summary>
	[Flags]
	[System.Xml.Serialization.XmlType(Namespace = "GALVETIX.Swift.EL.Objects.Modules.CanLogModule")]
	public enum CanLogEventExtendedTypes : uint
	{
		/// <summary>

		/// SPECIAL MACHINERY.
		/// </summary>
		CanLogSpecialMachineryMainState = 0x00000001,

		/// <summary>

		/// SPECIAL MACHINERY.
		/// </summary>
		CanLogSpecialMachineryExtState = 0x00000002,

		/// <summary>

		/// SPECIAL MACHINERY.
		/// </summary>
		TimeHarvesting = 0x00000004,

		/// <summary>

		/// SPECIAL MACHINERY.
		/// </summary>
		HarvestedArea = 0x00000008,

		/// <summary>

		/// SPECIAL MACHINERY.
		/// </summary>
		HarvestPerformance = 0x00000010,

		/// <summary>

		/// SPECIAL MACHINERY.
		/// </summary>
		HarvestAamount = 0x00000020,

		/// <summary>

		/// SPECIAL MACHINERY.
		/// </summary>
		GrainMoisture = 0x00000040,

		/// <summary>

		/// SPECIAL MACHINERY.
		/// </summary>
		TthreshingDrumRpms = 0x00000080,

		/// <summary>

		/// SPECIAL MACHINERY.
		/// </summary>
		ClearanceThreshingDrum = 0x00000100,

		/// <summary>
		/// The same top bit as in CanLogEventTypes.ExtendedValue.
		/// </summary>
		ExtendedValue = 0x80000000,

		// No file gives this value; NA (not an extended value) is 0, no flag.
		NA = 0x00000000
	}
}
