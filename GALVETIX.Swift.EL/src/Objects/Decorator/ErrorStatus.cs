/*
 * Status codes numbered 0 to 6, with None as 0.
 */
namespace GALVETIX.Swift.EL.Objects.Decorator
{
	public enum ErrorStatus
	{
		None = 0,
		MultyTaskLimit = 1, 
		RegionsAny = 2,
		RegionNotFound = 3,
		ElConfigIsNull = 4,
		ActionsIsNull = 5,
		ConditionsIsNull = 6
	}
}
