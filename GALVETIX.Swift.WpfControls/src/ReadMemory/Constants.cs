namespace GALVETIX.Swift.WpfControls.ReadMemory
{
    /// <summary>
    /// The marks of a conversation row that opens (Collapsed) or closes (Expanded) its calls.
    /// </summary>
    public static class Constants
    {
        public const string Collapsed = "+";
        public const string Expanded = "-";
    }
}
