namespace GALVETIX.Common.Enums
{
    /// <summary>
    /// The icon of a message box. RedError and critical are shown as errors.
    /// </summary>
    public enum EnumMsgIcons
    {
        Information = 0,
        Question,
        Warning,
        Error,
        RedError,
        critical
    }
}
