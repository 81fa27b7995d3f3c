namespace GALVETIX.Swift.EL.Objects.Exceptions.RenderExceptions
{
    /// <summary>
    /// An index or a count lies outside what the device accepts.
    /// </summary>
    public class IndexOutOfRangeRenderException : RenderException
    {
        public IndexOutOfRangeRenderException(string message) : base(message)
        {
        }
    }
}
