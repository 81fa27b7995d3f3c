/*
 * Two-value enumeration; Demo is zero, so it is the default.
 */
namespace GALVETIX.Swift.CPS.ViewModels.ConfigurationViewModels
{
    public enum TypeDemoLicense
    {
        Demo = 0,
        Recover 
    }

}
