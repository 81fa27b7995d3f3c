/*
 * Contract with a single method that takes a name string.
 */
namespace GALVETIX.Swift.CPS.UIModels
{
    public interface IBaseModel
    {
        void Name(string name);
    }
}
