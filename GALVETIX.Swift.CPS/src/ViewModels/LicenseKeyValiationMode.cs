/*
 * Three license key check states; NoValidation is the default value 0.
 */
namespace GALVETIX.Swift.CPS.ViewModels
{
    public enum LicenseKeyValiationMode
    {
        NoValidation,
        Valid,
        Invalid
    }
}
