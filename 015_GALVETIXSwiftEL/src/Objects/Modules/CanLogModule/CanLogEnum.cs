namespace GALVETIX.Swift.EL.Objects.Modules.CanLogModule
{
	/// <summary>
	/// Profile kinds numbered from 0.
	/// </summary>
	public enum CanLogEnum
	{
		General					= 0,
		CommercialTransportation= 1, 
		AgriculturalMachinery	= 2
	}
}
