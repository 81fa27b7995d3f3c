namespace GALVETIX.Swift.EL.Objects.EventArgs
{
    /// <summary>
    /// A property change of an item (function or condition) inside a container.
    /// </summary>
    public class SwiftElItemChangedEventArgs : SwiftElConfigurationChangedEventArgs
    {
        public SwiftElItemChangedEventArgs(object item, string propertyName)
        {
            Item = item;
            PropertyName = propertyName;
        }

        public object Item { get; }

        public string PropertyName { get; }
    }
}
