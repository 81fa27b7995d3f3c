/*
 * Each profile has an explicit number, so reordering the members does not change the profile
 * numbers.
 */
namespace GALVETIX.Swift.EL.Objects.Modules.CanLogModule
{
	/// <summary>
	/// Profile kinds numbered from 0.
	/// </summary>
	[System.Xml.Serialization.XmlType(Namespace = "GALVETIX.Swift.EL.Objects.Modules.CanLogModule")]
	public enum CanLogEnum
	{
		General					= 0,
		CommercialTransportation= 1, 
		AgriculturalMachinery	= 2
	}
}
