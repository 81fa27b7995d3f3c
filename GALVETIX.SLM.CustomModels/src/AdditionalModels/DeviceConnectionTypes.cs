/*
 * Keeps an ordered list of ConnectionType values and passes the usual list operations straight
 * through to it, so callers can add, insert, remove, index and search it as they would a List.
 * Equality and the hash both follow the list's contents in order, so two instances holding the
 * same values in a different order are unequal.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace GALVETIX.SLM.CustomModels.AdditionalModels
{
    public class DeviceConnectionTypes : IEquatable<DeviceConnectionTypes>
    {
        /// <summary>
        /// Starts empty, and the ConnectionTypes setter skips null, so every forwarded call has a
        /// list to work on.
        /// </summary>
        private List<ConnectionType> _connectionTypes = new List<ConnectionType>();

        public int Count
        {
            get { return _connectionTypes.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public ConnectionType this[int index]
        {
            get { return _connectionTypes[index]; }
            set { _connectionTypes[index] = value; }
        }

        #region ICollection and IList methods

        /// <summary>
        /// Returns the live list, not a copy, so changes made through it show up in Count, the
        /// indexer and the hash.
        /// </summary>
        public List<ConnectionType> ConnectionTypes
        {
            get { return _connectionTypes; }
            set { if (value != null) _connectionTypes = value; }
        }

        public void Add(ConnectionType item)
        {
            _connectionTypes.Add(item);
        }

        public void Clear()
        {
            _connectionTypes.Clear();
        }

        public bool Contains(ConnectionType item)
        {
            return _connectionTypes.Contains(item);
        }

        public void CopyTo(ConnectionType[] array, int arrayIndex)
        {
            _connectionTypes.CopyTo(array, arrayIndex);
        }

        public bool Remove(ConnectionType item)
        {
            return _connectionTypes.Remove(item);
        }

        public int IndexOf(ConnectionType item)
        {
            return _connectionTypes.IndexOf(item);
        }

        public void Insert(int index, ConnectionType item)
        {
            _connectionTypes.Insert(index, item);
        }

        public void RemoveAt(int index)
        {
            _connectionTypes.RemoveAt(index);
        }

        /// <summary>
        /// This enumerator is non-generic, so a foreach over an instance yields its items as
        /// object.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return _connectionTypes.GetEnumerator();
        }

        public bool Equals(DeviceConnectionTypes other)
        {
            if (other == null)
                return false;

            return GetHashCode() == other.GetHashCode()
                && _connectionTypes.SequenceEqual(other._connectionTypes);
        }

        #endregion

        /// <summary>
        /// Each step works out to 8 × hash + value and wraps on overflow in an unchecked context.
        /// For [LAN, USB_Serial] the hash goes 0, 1, 10, and for the reverse order it goes 2, 17.
        /// An empty list gives 0.
        /// </summary>
        public override int GetHashCode()
        {
            var hash = 0;

            foreach (var type in ConnectionTypes)
                hash = hash + ((hash*7) + type.GetHashCode());

            return hash;
        }
    }
}
