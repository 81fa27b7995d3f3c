/*
 * Two logic sources; Rules is the default value 0.
 */
namespace GALVETIX.Swift.CPS.ViewModels
{
    public enum TypeLogic
    {
        Rules,
        ExternalXML
    }
}
