namespace GALVETIX.Map.Common.Options
{
    /// <summary>
    /// The user's limit of the deepest zoom. Auto (-1, also what a settings file without the
    /// value loads as) leaves the limit to the tile source.
    /// </summary>
    public enum ZoomEnum
    {
        Auto = -1
    }
}
