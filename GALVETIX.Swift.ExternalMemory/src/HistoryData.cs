namespace GALVETIX.Swift.ExternalMemory
{
    /// <summary>
    /// A parsed piece of a dump, as ExternalMemory.GetData returns it.
    /// </summary>
    public abstract class HistoryData
    {
    }
}
