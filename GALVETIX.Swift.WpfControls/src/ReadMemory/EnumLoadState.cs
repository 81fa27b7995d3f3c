/*
 * Five load states with implicit values 0 to 4; NotLoaded is zero and therefore the default.
 */
namespace GALVETIX.Swift.WpfControls.ReadMemory {
    public enum EnumLoadState {
        NotLoaded,
        Loaded,
        Loading,
        Cancelling,
        Error,
    }
}
