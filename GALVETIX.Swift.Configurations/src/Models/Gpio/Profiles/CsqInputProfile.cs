/*
 * Input profile that differs from its base only by reporting the CsqInput profile type.
 */
namespace GALVETIX.Swift.Configurations.Models.Gpio.Profiles
{
    public class CsqInputProfile : InputProfile
    {
        #region Properties

        internal override ProfileTypes ProfileType
        {
            get { return ProfileTypes.CsqInput; }
        }

        #endregion //Properties
    }
}
