namespace GALVETIX.Swift.EL.Objects.Exceptions.RenderExceptions
{
    /// <summary>
    /// A property holds a value that cannot be rendered.
    /// </summary>
    public class InvalidPropertyRenderException : RenderException
    {
        /// <summary>
        /// The default message names the property.
        /// </summary>
        public InvalidPropertyRenderException(string propertyName)
            : base($"Invalid value of property \"{propertyName}\".")
        {
            PropertyName = propertyName;
        }

        public InvalidPropertyRenderException(string propertyName, string message) : base(message)
        {
            PropertyName = propertyName;
        }

        public InvalidPropertyRenderException(object sender, string propertyName, string message) : base(sender, message)
        {
            PropertyName = propertyName;
        }

        /// <summary>
        /// The name of the property whose value could not be rendered, for whoever handles the
        /// error.
        /// </summary>
        public string PropertyName { get; }
    }
}
