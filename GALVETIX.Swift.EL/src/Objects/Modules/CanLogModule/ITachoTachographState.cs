/*
 * Enums for tachograph driver cards, driver modes and work-time warnings.
 */
namespace GALVETIX.Swift.EL.Objects.Modules.CanLogModule
{
	[System.Xml.Serialization.XmlType(Namespace = "GALVETIX.Swift.EL.Objects.Modules.CanLogModule")]
	public enum CanLogTachoDriverCards : byte
	{
		None,
		Driver1,
		Driver2,
		/// <summary>
		/// Driver1And2 is 3, equal to Driver1|Driver2, though the enum is not Flags.
		/// </summary>
		Driver1And2
	}

	[System.Xml.Serialization.XmlType(Namespace = "GALVETIX.Swift.EL.Objects.Modules.CanLogModule")]
	public enum CanLogTachoDriverMode : byte
	{
		Recreation,
		Presence,
		Work,
		Drive
	}

	[System.Xml.Serialization.XmlType(Namespace = "GALVETIX.Swift.EL.Objects.Modules.CanLogModule")]
	public enum CanLogTachoDriverWorkTime : int
	{
		None,
		DrivingPeriodWarning15Min,
		DrivingPeriodExpired,
		/// <summary>
		/// Several names share the value 3, so Enum.ToString cannot tell them apart.
		/// </summary>
		DrivingPeriod1Warning15Min = 3,
		DrivingPeriod1Warning = 3,
		DrivingPeriod2Warning15Min = 4,
		DrivingPeriod2Warning = 3
	}
}
