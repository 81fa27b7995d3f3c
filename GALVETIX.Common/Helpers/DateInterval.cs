namespace GALVETIX.Common.Helpers
{
    /// <summary>
    /// Unit of a time span given to <see cref="DateHelper"/>. Second and Milisecond are other
    /// names of Seconds and Millisecond.
    /// </summary>
    public enum DateInterval
    {
        Seconds,
        Second = Seconds,
        Millisecond,
        Milisecond = Millisecond
    }
}
