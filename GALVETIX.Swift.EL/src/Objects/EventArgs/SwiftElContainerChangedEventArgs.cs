using System.Collections.Specialized;

namespace GALVETIX.Swift.EL.Objects.EventArgs
{
    /// <summary>
    /// A change of a container's structure: a collection change, or a named property of the container.
    /// </summary>
    public class SwiftElContainerChangedEventArgs : SwiftElConfigurationChangedEventArgs
    {
        public SwiftElContainerChangedEventArgs(NotifyCollectionChangedEventArgs collectionChange)
        {
            CollectionChange = collectionChange;
        }

        public SwiftElContainerChangedEventArgs(object container, string propertyName)
        {
            Container = container;
            PropertyName = propertyName;
        }

        public NotifyCollectionChangedEventArgs CollectionChange { get; }

        public object Container { get; }

        public string PropertyName { get; }
    }
}
