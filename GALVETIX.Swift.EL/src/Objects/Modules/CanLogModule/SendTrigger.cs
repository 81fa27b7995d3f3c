using System;

namespace GALVETIX.Swift.EL.Objects.Modules.CanLogModule
{
	/// <summary>
	/// Triggers combine as bits; timer plus change is 0x03.
	/// </summary>
	[Flags]
	[System.Xml.Serialization.XmlType(Namespace = "GALVETIX.Swift.EL.Objects.Modules.CanLogModule")]
	public enum SendTrigger : byte
	{
		ByMainTimer		= (1 << 0),
		ByValueChange	= (1 << 1),
		ByValueThreshold= (1 << 2),

		// No file gives this value; None is 0, no flag.
		None = 0
	}
}
