
/*
 * Declares a pins decorator condition; its IModels.Name implementation discards the name.
 */
namespace GALVETIX.Swift.EL.Objects.Decorator
{
    public class PinsCondition : DecoratorConditions, IModels
    {
        public void Name(string name)
        {
        }
    }
}
