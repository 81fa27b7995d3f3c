namespace GALVETIX.Common.Enums
{
    /// <summary>
    /// How a message box is shown: Modal waits for the answer; Popup is a topmost window that does
    /// not wait; Local, System and OnlyCurCulture are modal boxes over the owner window.
    /// </summary>
    public enum EnumMessageDialogMode
    {
        Modal = 0,
        Popup,
        Local,
        System,
        OnlyCurCulture
    }
}
