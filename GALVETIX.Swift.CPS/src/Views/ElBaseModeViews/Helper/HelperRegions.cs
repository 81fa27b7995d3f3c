/*
 * Shares one static string collection process-wide; it stays null until assigned.
 */
namespace GALVETIX.Swift.CPS.Views.ElBaseModeViews.Helper
{
    using System.Collections.ObjectModel;

    public static class HelperRegions
    {
        public static ObservableCollection<string> Regionsresult { get; set; }
    }
}
