/*
 * Exposes one static, writable array holding two fixed string names.
 */
namespace GALVETIX.Swift.CPS.Views.ElBaseModeViews.Helper
{
    public static class HelperCanLog
    {
        public static string[] notUsed = new string[] { "SecurityCanLogValue", "CrashControlCanLogValue" };
    }
}
