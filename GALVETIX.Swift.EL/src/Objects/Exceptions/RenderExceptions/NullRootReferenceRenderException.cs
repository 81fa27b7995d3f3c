namespace GALVETIX.Swift.EL.Objects.Exceptions.RenderExceptions
{
    /// <summary>
    /// No configuration stands above the object in its parent chain.
    /// </summary>
    public class NullRootReferenceRenderException : RenderException
    {
        public NullRootReferenceRenderException(object sender) : base(sender, "Object is not part of a configuration.")
        {
        }
    }
}
