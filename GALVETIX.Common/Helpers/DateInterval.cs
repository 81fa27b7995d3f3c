namespace GALVETIX.Common.Helpers
{
    /// <summary>
    /// Unit of a time span given to <see cref="DateHelper"/>.
    /// </summary>
    public enum DateInterval
    {
        Seconds
    }
}
