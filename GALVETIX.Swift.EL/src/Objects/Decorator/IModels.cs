/*
 * Contract for an object whose name can be set and read back.
 */
using GALVETIX.Swift.EL.Objects;

namespace GALVETIX.Swift.EL.Objects.Decorator
{
	public interface IModels
	{
		void Name(string name);
		string GetName();
	}
}
