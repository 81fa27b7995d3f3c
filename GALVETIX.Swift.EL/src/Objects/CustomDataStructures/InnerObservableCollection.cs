/*
 * Wraps an ObservableCollection as an ICollection that raises its own CollectionChanged, with
 * itself as sender, for each add, insert, replace, remove, move and clear. It subscribes to
 * PropertyChanged on each item it takes in and forwards every change to the owning
 * SwiftElContainer as a SwiftElItemChangedEventArgs, so item edits surface in the container
 * hierarchy. Before any change, an item that is a SwiftElCondition is checked through
 * AllowInSwiftEventCollectionAttribute against the type of the container's parent.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using GALVETIX.Swift.EL.Conditions;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GALVETIX.Swift.EL.Objects.Exceptions;
using GALVETIX.Swift.EL.Objects.EventArgs;

// ReSharper disable once CheckNamespace
namespace GALVETIX.Swift.EL.Objects.CustomDataStructures
{
    /// <summary>
    /// T must raise PropertyChanged, because every stored item is subscribed so its changes can be
    /// forwarded upward.
    /// </summary>
    public class InnerObservableCollection<T> : ICollection<T>, INotifyCollectionChanged where T : INotifyPropertyChanged
    {
        private readonly ObservableCollection<T> _innerCollection = new ObservableCollection<T>();
        /// <summary>
        /// Receives forwarded item changes and supplies, through GetParent, the object whose type
        /// decides which conditions may be added.
        /// </summary>
        private readonly SwiftElContainer _parentContainer;

        public InnerObservableCollection(SwiftElContainer parentContainer)
        {
            _parentContainer = parentContainer;
        }

        public T this[int index]
        {
            get { return _innerCollection[index]; }
            set
            {
                // The check runs before the slot is overwritten, so a disallowed condition leaves
                // the collection and its subscriptions untouched. A null value passes the check
                // and is stored.
                checkAllowed(value);

                var oldItem = _innerCollection[index];
                _innerCollection[index] = value;
                // The handler moves from the outgoing item to the incoming one, so only current
                // items forward changes.
                if (oldItem != null)
                {
                    oldItem.PropertyChanged -= swiftElItem_PropertyChanged;
                }
                if (value != null)
                {
                    value.PropertyChanged += swiftElItem_PropertyChanged;
                }
                OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace,
                    value, oldItem, index));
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

        public IEnumerator<T> GetEnumerator()
        {
            return _innerCollection.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }


        public void Add(T item)
        {
            // Null is refused here, unlike in the indexer setter, because a handler is attached to
            // the item right after.
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }

            checkAllowed(item);

            _innerCollection.Add(item);
            item.PropertyChanged += swiftElItem_PropertyChanged;
            // The new item sits at the last index, which is Count - 1 after the add.
            OnCollectionChanged(NotifyCollectionChangedAction.Add, item, _innerCollection.Count - 1);
        }

        private void checkAllowed(T item)
        {
            // Items that are not conditions are always allowed.
            if (item is SwiftElCondition)
            {
                var cond = item as SwiftElCondition;
                if (!IsAllowToAddCondition(cond))
                {
                    // Reaching this throw means GetParent returned non-null, because a null parent
                    // makes IsAllowToAddCondition return true.
                    throw new NotAllowedToAddSwiftConditionException(
                        string.Format("Swift Condition of type {0} not allowed to add to {1}.",
                            cond, _parentContainer.GetParent().GetType()));
                }
            }
        }

        public void Insert(int index, T item)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }

            checkAllowed(item);

            _innerCollection.Insert(index, item);
            item.PropertyChanged += swiftElItem_PropertyChanged;
            OnCollectionChanged(NotifyCollectionChangedAction.Add, item, index);
        }

        public void Clear()
        {
            // Raises one Reset event rather than one Remove per item.
            _innerCollection.Clear();
            OnCollectionReset();
        }

        public bool Contains(T item)
        {
            return _innerCollection.Contains(item);
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            _innerCollection.CopyTo(array, arrayIndex);
        }

        public bool Remove(T item)
        {
            int idx = _innerCollection.IndexOf(item);

            if (idx < 0)
            {
                return false;
            }

            _innerCollection.RemoveAt(idx);
            // The event carries the index the item had before removal, captured before RemoveAt.
            OnCollectionChanged(NotifyCollectionChangedAction.Remove, item, idx);

            item.PropertyChanged -= swiftElItem_PropertyChanged;
            return true;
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


        // Перенаправление события PropertyChanged на вышестоящую иерархию
        private void swiftElItem_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The sender passes through an as-cast, so an item that is not a
            // SwiftElConfigurationItem arrives as null.
            _parentContainer.OnSwiftElItemChanged(new SwiftElItemChangedEventArgs(sender as SwiftElConfigurationItem,
                e.PropertyName));
        }

        /// <summary>
        /// Определяет, разрешено ли добавление условия в коллекцию событий
        /// </summary>
        /// <param name="swiftElCondit">Экземпляр добавляемого swiftEL условия</param>
        public bool IsAllowToAddCondition(SwiftElCondition swiftElCondit)
        {
            return IsAllowToAddCondition(swiftElCondit.GetType());
        }

        /// <summary>
        /// Перегруженный метод для определения доступности данного типа условия в коллекции событий
        /// </summary>
        /// <param name="swiftElCndtnType">Тип swiftEL условия</param>
        public bool IsAllowToAddCondition(Type swiftElCndtnType)
        {
            // With no parent of the container there is nothing to match against, so every
            // condition type is allowed.
            var parrentCollection = _parentContainer.GetParent();
            if (parrentCollection == null)
            {
                return true;
            }

            // Only an attribute declared on the type itself is read, not an inherited one, and
            // only the first if several exist.
            var allowEventCollAttr =
                swiftElCndtnType.GetCustomAttributes(typeof(AllowInSwiftEventCollectionAttribute), false)
                    .FirstOrDefault() as AllowInSwiftEventCollectionAttribute;

            if (allowEventCollAttr == null)
            {
                return true;
            }
            // The condition is allowed only when the parent's exact runtime type is listed, so a
            // subclass of a listed type does not match. For example, if the attribute lists type A
            // and the parent is of type B, the result is false.
            if (allowEventCollAttr.AllowEventCollectionTypes.Count(t => t == parrentCollection.GetType()) == 0)
            {
                return false;
            }

            return true;
        }

        public int IndexOf(T elConfItem)
        {
            return _innerCollection.IndexOf(elConfItem);
        }

        public void Move(int oldIndex, int newIndex)
        {
            var movedEvent = _innerCollection[oldIndex];
            _innerCollection.Move(oldIndex, newIndex);
            // The event arguments are the item, then the new index, then the old index, matching
            // the Move constructor.
            OnCollectionChanged(NotifyCollectionChangedAction.Move, movedEvent, newIndex, oldIndex);
        }



        /// <summary>
        /// On finalization, detaches this collection's handler from any items it still holds.
        /// </summary>
        ~InnerObservableCollection()
        {
            foreach (T t in _innerCollection)
            {
                t.PropertyChanged -= swiftElItem_PropertyChanged;
            }
        }
    }
}
