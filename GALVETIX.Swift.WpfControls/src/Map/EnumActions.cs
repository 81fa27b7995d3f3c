namespace GALVETIX.Swift.WpfControls.Map
{
    /// <summary>
    /// The answer to importing regions into a configuration that holds some: none, add to them,
    /// or replace them.
    /// </summary>
    public enum EnumActions
    {
        Cancel = 0,
        Add,
        Replace
    }
}
