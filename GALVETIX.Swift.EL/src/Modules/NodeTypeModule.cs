namespace GALVETIX.Swift.EL.Modules
{
    /// <summary>
    /// XML type names of the modules that name themselves through a shared constant (the others
    /// give the literal in their XmlType). The names double as prefixes of their handler and
    /// variable names.
    /// </summary>
    public static class NodeTypeModule
    {
        public const string ButtonStatus = "ButtonStatus";
        public const string ChannelStatus = "ChannelStatus";
        public const string ChannelStore = "ChannelStore";
        public const string SetReportSettings = "SetReportSettings";
    }
}
