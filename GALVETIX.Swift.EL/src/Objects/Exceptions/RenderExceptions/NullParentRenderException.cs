namespace GALVETIX.Swift.EL.Objects.Exceptions.RenderExceptions
{
    /// <summary>
    /// An object is rendered before it was linked to a parent.
    /// </summary>
    public class NullParentRenderException : RenderException
    {
        public NullParentRenderException() : base("Object has no parent.")
        {
        }
    }
}
