/*
 * Base class for the typed container lists of one configuration. Containers are stored as
 * SwiftElContainer, but only those whose runtime type is T are accepted, and each accepted one
 * gets this collection as its parent. The collection subscribes to each member's
 * SwiftElContainerChanged and SwiftElItemChanged and forwards both to the owning configuration's
 * OnSwiftConfigChanged, so changes reported by a container reach the configuration. It also raises
 * its own CollectionChanged for list edits. Render writes container bodies to one stream and, to a
 * header stream, a count plus one offset per container.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GALVETIX.Swift.EL.Objects.Exceptions.RenderExceptions;
using GALVETIX.Swift.EL.Objects.EventArgs;
using GALVETIX.Swift.EL.Objects.Validation;
using GALVETIX.Swift.EL.Properties;

namespace GALVETIX.Swift.EL.Objects.CustomDataStructures
{
    public abstract class SwiftElObservableCollection<T> : IElParent,
        ISwiftElObservableCollection<SwiftElContainer> where T : SwiftElContainer
    {
        /// <summary>
        /// Receives every forwarded change notification and is what GetParent returns; it is never
        /// null after construction.
        /// </summary>
        private readonly SwiftElConfiguration _parentConfiguration;
        /// <summary>
        /// Its numeric value picks the bit Render sets in the flags word, and NonRenderedConfig
        /// turns rendering off.
        /// </summary>
        protected ConfigHeaderAddressFlag HeaderAddressFlag;
        private readonly ObservableCollection<SwiftElContainer> _innerCollection = new ObservableCollection<SwiftElContainer>();

        protected SwiftElObservableCollection(SwiftElConfiguration parentConfiguration, ConfigHeaderAddressFlag m_nHeaderAddressFlag)
        {
            if (parentConfiguration == null)
            {
                throw new ArgumentNullException("parentConfiguration");
            }

            _parentConfiguration = parentConfiguration;
            HeaderAddressFlag = m_nHeaderAddressFlag;
        }

        public SwiftElContainer this[int index]
        {
            // The cast to T cannot fail for items added through this class, because Add and the
            // setter accept only T.
            get { return (T)_innerCollection[index]; }
            set
            {
                // The type is checked first, so a rejected value leaves the slot, its parent and
                // all subscriptions unchanged.
                if (!(value is T))
                {
                    throw new InvalidCastException(string.Format("Can`t cast object of type {0} to {1}.",
                        value.GetType(), typeof(T)));
                }
                var oldContainer = _innerCollection[index];
                // The outgoing container only loses its two subscriptions; its parent is not
                // changed here.
                value.SetParent(this);
                _innerCollection[index] = value;
                oldContainer.SwiftElContainerChanged -= ContainerSwiftElContainerChanged;
                oldContainer.SwiftElItemChanged -= container_SwiftElItemChanged;
                value.SwiftElContainerChanged += ContainerSwiftElContainerChanged;
                value.SwiftElItemChanged += container_SwiftElItemChanged;
                OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, value, oldContainer, index));
            }
        }

        public int Count
        {
            get { return _innerCollection.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public IEnumerator<SwiftElContainer> GetEnumerator()
        {
            return _innerCollection.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public virtual void Add(SwiftElContainer container)
        {
            if (container is T)
            {
                container.SetParent(this);
                _innerCollection.Add(container);

                container.SwiftElContainerChanged += ContainerSwiftElContainerChanged;
                container.SwiftElItemChanged += container_SwiftElItemChanged;
                // The reported index is the last one, Count - 1 after the add.
                OnCollectionChanged(NotifyCollectionChangedAction.Add, container, _innerCollection.Count - 1);
            }
            else
            {
                // A container that is not a T is refused with InvalidCastException, and nothing is
                // added or subscribed.
                throw new InvalidCastException(string.Format("Can`t cast object of type {0} to {1}.",
                    container.GetType(), typeof(T)));
            }
        }

        public virtual void Clear()
        {
            // Every member is unsubscribed before the single Reset event is raised.
            foreach (SwiftElContainer cont in _innerCollection)
            {
                cont.SwiftElContainerChanged -= ContainerSwiftElContainerChanged;
                cont.SwiftElItemChanged -= container_SwiftElItemChanged;
            }
            _innerCollection.Clear();
            OnCollectionReset();
        }

        public bool Contains(SwiftElContainer container)
        {
            return _innerCollection.Contains(container);
        }

        public void CopyTo(SwiftElContainer[] array, int arrayIndex)
        {
            if (array == null)
            {
                throw new ArgumentNullException("array");
            }

            // Every item must be an instance of the array's element type, so an array of a
            // narrower type fails before anything is copied rather than partway through.
            var type = array.GetType().GetElementType();

            if (_innerCollection.Any(item => !type.IsInstanceOfType(item)))
            {
                throw new InvalidCastException(string.Format("Can`t cast object of type {0} to {1}.", type, typeof(T)));
            }

            _innerCollection.CopyTo(array, arrayIndex);
        }

        public virtual bool Remove(SwiftElContainer container)
        {
            if (container is T)
            {
                // The index is captured before removal, so the Remove event reports the position
                // the container held. A T that is not present returns false and raises nothing.
                int oldIndex = _innerCollection.IndexOf(container);

                bool success = _innerCollection.Remove(container);

                if (success)
                {
                    container.SwiftElContainerChanged -= ContainerSwiftElContainerChanged;
                    container.SwiftElItemChanged -= container_SwiftElItemChanged;
                    OnCollectionChanged(NotifyCollectionChangedAction.Remove, container, oldIndex);
                }

                return success;
            }
            
            // A container that is not a T throws instead of returning false.
            throw new InvalidCastException(string.Format("Can`t cast object of type {0} to {1}.",
                    container.GetType(), typeof(T)));
        }

        // ------------------------------------------
        // OBSERVABLE COLLECTION CHANGED IMPLEMENTATION

        public event NotifyCollectionChangedEventHandler CollectionChanged;

        protected virtual void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            var handler = CollectionChanged;
            if (handler != null) handler(this, e);
        }

        private void OnCollectionChanged(NotifyCollectionChangedAction action, object item)
        {
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(action, item));
        }

        private void OnCollectionChanged(NotifyCollectionChangedAction action, object item, int index)
        {
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(action, item, index));
        }

        private void OnCollectionChanged(NotifyCollectionChangedAction action, object item,
            int index, int oldIndex)
        {
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(action, item, index, oldIndex));
        }

        private void OnCollectionReset()
        {
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        // ------------------------------------------

        private void container_SwiftElItemChanged(object sender, SwiftElItemChangedEventArgs e)
        {
            // Item-level changes inside a container are handed straight to the configuration with
            // the same event args.
            _parentConfiguration.OnSwiftConfigChanged(e);
        }

        /// <summary>
        /// вызывается, когда любой элемент коллекции изменил свою структуру
        /// </summary>
        private void ContainerSwiftElContainerChanged(object sender, SwiftElContainerChangedEventArgs e)
        {
            _parentConfiguration.OnSwiftConfigChanged(e);
        }

        public int IndexOf(SwiftElContainer container)
        {
            return _innerCollection.IndexOf(container);
        }

        /// <summary>
        /// Linear search comparing Name with ordinal string equality; returns the first match or
        /// -1.
        /// </summary>
        public int IndexOf(string containerName)
        {
            for (int i = 0; i < _innerCollection.Count; i++)
            {
                if (_innerCollection[i].Name == containerName)
                {
                    return i;
                }
            }
            return -1;
        }

        public void Move(int oldIndex, int newIndex)
        {
            var movedContainer = _innerCollection[oldIndex];
            _innerCollection.Move(oldIndex, newIndex);
            OnCollectionChanged(NotifyCollectionChangedAction.Move, movedContainer, newIndex, oldIndex);
        }

        public T GetContainer(string containerName)
        {
            try
            {
                // Single throws when no container or several containers share the name, and that
                // exception is wrapped in WrongReferenceRenderException with its message kept.
                return (T)_innerCollection.Single(container => container.Name == containerName);
            }
            catch (Exception ex)
            {
                throw new WrongReferenceRenderException(this, ex.Message, ex);
            }
        }

        /// <summary>
        /// Проверяет наличие контейнера в коллекции
        /// </summary>
        /// <param name="containerName">Имя контейнера</param>
        /// <returns>Результат валидации</returns>
        public ValidationInfo Contains(string containerName)
        {
            // No match gives Invalid, duplicates give InternalError, and exactly one gives Success
            // with an empty message.
            int initcnt = _innerCollection.Count(item => item.Name == containerName);
            if (initcnt == 0)
            {
                return new ValidationInfo(ValidationResults.Invalid,
                    string.Format("{0}: \"{1}\"", Resources.Validation_WrongObjectReference, containerName));
            }
            if (initcnt > 1)
            {
                return new ValidationInfo(ValidationResults.InternalError,
                    string.Format("{0}: \"{1}\"", Resources.Validation_NameIsNotUnique, containerName));
            }
            return new ValidationInfo(ValidationResults.Success, "");
        }

        public IElParent GetParent()
        {
            return _parentConfiguration; 
        }

        /// <summary>
        /// The container with that name, with a Success result; null and the reason otherwise.
        /// </summary>
        public ValidationInfo TryGetContainer(string containerName, out SwiftElContainer container)
        {
            var result = Contains(containerName);
            // The lookup runs only when the result reports valid; otherwise container is set to
            // null.
            container = result.IsValidly ? _innerCollection.First(c => c.Name == containerName) : null;
            return result;
        }

        /// <summary>
        /// The collection's unnamed handler without conditions, which collects functions added
        /// to the collection directly; created and added on first use.
        /// </summary>
        public SwiftElHandler GetGlobalHandler()
        {
            // Picks the first SwiftElHandler whose name is null or empty and whose condition list
            // is empty; named or conditioned handlers are never picked.
            var handler = _innerCollection.OfType<SwiftElHandler>()
                .FirstOrDefault(h => string.IsNullOrEmpty(h.Name) && h.SwiftConditions.Count == 0);
            if (handler == null)
            {
                handler = new SwiftElHandler();
                // Goes through Add, so the new handler is parented and subscribed like any other
                // container, and Add throws InvalidCastException when SwiftElHandler is not a T.
                Add(handler);
            }
            return handler;
        }

        /// <summary>
        /// Adds a function to the global handler.
        /// </summary>
        public void Add(Functions.SwiftElFunction function)
        {
            // The first call may create the global handler; each call then appends the function to
            // its SwiftFuns.
            GetGlobalHandler().SwiftFuns.Add(function);
        }

        internal virtual void Render(Stream stream, Stream headersStream, ref uint flags)
        {
            // An empty collection or a NonRenderedConfig flag writes nothing and leaves flags
            // unchanged.
            if (Count > 0 && HeaderAddressFlag != ConfigHeaderAddressFlag.NonRenderedConfig)
            {
                // For example, a flag whose numeric value is 3 sets bit 1u << 3, that is 8, and
                // leaves the other bits as they were.
                flags |= 1u << (int)HeaderAddressFlag;

                // Header layout: a packed variable-length count, then one little-endian 16-bit
                // offset per container in list order.
                SwiftFormatter.PackU32var(headersStream, (uint)Count);
                for (int i = 0; i < Count; i++)
                {
                    this[i].Render(stream);
                    // Offset is read after the container's Render call, and the UInt16 cast keeps
                    // only its low 16 bits.
                    SwiftFormatter.WriteLeUInt16(headersStream, (UInt16)this[i].Offset);
                }
            }

        }

        /// <summary>
        /// Выполняет валидацию коллекции SwiftELObject-ов, входящих в эту коллекцию
        /// </summary>
        public virtual ValidationObjectInfo Validate()
        {
            // Starts as Success and nests each container's result; unlike the events collection,
            // there is no IsEnabled filter.
            var globalResult = new ValidationObjectInfo(this, ValidationResults.Success, null);

            foreach (var elementsContainer in this)
            {
                globalResult.NestedValidation(elementsContainer.Validate());
            }

            return globalResult;
        }

        public override string ToString()
        {
            // base.ToString gives the full type name, and only the part after the last dot is
            // returned, so "X.Y.Z" becomes "Z".
            var tmp = base.ToString();
            var arr = tmp.Split('.');
            try
            {
                tmp = arr[arr.Length - 1];
            }
            catch (IndexOutOfRangeException)
            {
                return tmp;
            }
            return tmp;
        }

        /// <summary>
        /// On finalization, detaches both handlers from the containers this collection still holds.
        /// </summary>
        ~SwiftElObservableCollection()
        {
            foreach (SwiftElContainer cont in _innerCollection)
            {
                cont.SwiftElContainerChanged -= ContainerSwiftElContainerChanged;
                cont.SwiftElItemChanged -= container_SwiftElItemChanged;
            }
        }
    }
}
