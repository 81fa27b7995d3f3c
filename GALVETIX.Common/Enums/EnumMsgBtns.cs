namespace GALVETIX.Common.Enums
{
    /// <summary>
    /// The buttons of a message box. Ok and BtnOk are other names of OK.
    /// </summary>
    public enum EnumMsgBtns
    {
        OK = 0,
        Ok = OK,
        BtnOk = OK,
        YesNo = 1
    }
}
