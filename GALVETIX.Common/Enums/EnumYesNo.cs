namespace GALVETIX.Common.Enums
{
    /// <summary>
    /// A yes/no setting; No is the zero value.
    /// </summary>
    public enum EnumYesNo
    {
        No = 0,
        Yes = 1
    }
}
