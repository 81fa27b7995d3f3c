namespace NS.Logger
{
    /// <summary>
    /// How grave a log entry is.
    /// </summary>
    public enum LogSeverity
    {
        Information,
        Warning,
        Error
    }
}
