/*
 * Profile kinds numbered 1 to 3, leaving 0 unnamed.
 */
namespace GALVETIX.Swift.CPS.Views.ElBaseModeViews
{
    public enum EnumTransportProfileType
    {
        /// <summary>
        /// RadioPlusBackupProfile (3) equals RadioProfile | NetworkProfile bitwise.
        /// </summary>
        RadioProfile = 1, NetworkProfile = 2, RadioPlusBackupProfile = 3
    }
}
