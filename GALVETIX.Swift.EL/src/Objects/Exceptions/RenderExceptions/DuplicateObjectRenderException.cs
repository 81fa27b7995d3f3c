namespace GALVETIX.Swift.EL.Objects.Exceptions.RenderExceptions
{
    /// <summary>
    /// A name that must be unique is used twice.
    /// </summary>
    public class DuplicateObjectRenderException : RenderException
    {
        public DuplicateObjectRenderException(object sender, string objectName)
            : base(sender, $"Object \"{objectName}\" already exists.")
        {
            ObjectName = objectName;
        }

        public string ObjectName { get; }
    }
}
