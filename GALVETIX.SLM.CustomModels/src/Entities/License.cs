/*
 * Holds a license: the owner client, key, status, dates and the products it grants, each product
 * carrying its own count and status. The setters for owner, status, last edit date and product
 * list raise PropertyChanged, while the id, key and creation date do not. Equality and the hash
 * take in every field, with the owner trimmed and products compared in order. A change to
 * LastEditDate alone is therefore enough to make two otherwise identical licenses unequal.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using GALVETIX.SLM.CustomModels.Annotations;

namespace GALVETIX.SLM.CustomModels.Entities
{
    [DataContract]
    public class License : IEquatable<License>, INotifyPropertyChanged
    {
        private string _ownerClient = string.Empty;
        private bool _status;
        private DateTime _lastEditDate;
        private ObservableCollection<ProductInLicense> _products = new ObservableCollection<ProductInLicense>();

        [DataMember]
        public int LicenseId { get; set; }
        [DataMember]
        public string OwnerClient
        {
            get { return _ownerClient; }
            set
            {
                // Null keeps the previous value.
                if (value == null) return;

                _ownerClient = value;
                OnPropertyChanged();
            }
        }
        [DataMember]
        public Guid LicenseKey { get; set; }
        [DataMember]
        public bool Status
        {
            get { return _status; }
            set
            {
                _status = value;
                OnPropertyChanged();
            }
        }
        [DataMember]
        public DateTime CreationDate { get; set; }
        [DataMember]
        public DateTime LastEditDate
        {
            get { return _lastEditDate; }
            set
            {
                _lastEditDate = value;
                OnPropertyChanged();
            }
        }
        [DataMember]
        public ObservableCollection<ProductInLicense> Products
        {
            get { return _products; }
            // Null is skipped. Assigning a new collection raises PropertyChanged for Products, but
            // changes inside the collection are reported through its own CollectionChanged, not
            // through this event.
            set
            {
                if (value == null) return;
                _products = value;
                OnPropertyChanged();
            }
        }

        public bool Equals(License otherLicense)
        {
            if (otherLicense == null)
                return false;

            // The hash check only rejects quickly; the field comparisons decide. Products are
            // compared with ProductInLicense equality, which covers the count and the in-license
            // status but not the remnant.
            return GetHashCode() == otherLicense.GetHashCode()
                && LicenseId == otherLicense.LicenseId
                && (OwnerClient ?? string.Empty).Trim() == (otherLicense.OwnerClient ?? string.Empty).Trim()
                && LicenseKey == otherLicense.LicenseKey
                && Status == otherLicense.Status
                && CreationDate == otherLicense.CreationDate
                && LastEditDate == otherLicense.LastEditDate
                && _products.SequenceEqual(otherLicense._products);
        }

        /// <summary>
        /// Status adds the bool's hash, which is 1 for true and 0 for false. Guid and DateTime add
        /// their own hashes. Each step is 8 × hash + value, so the order of these lines shapes the
        /// result.
        /// </summary>
        public override int GetHashCode()
        {
            var hash = 0;

            hash = hash + ((hash * 7) + LicenseId.GetHashCode());
            hash = hash + ((hash * 7) + (OwnerClient ?? string.Empty).Trim().GetHashCode());
            hash = hash + ((hash * 7) + LicenseKey.GetHashCode());
            hash = hash + ((hash * 7) + Status.GetHashCode());
            hash = hash + ((hash * 7) + CreationDate.GetHashCode());
            hash = hash + ((hash * 7) + LastEditDate.GetHashCode());

            foreach (var product in _products)
                hash = hash + ((hash * 7) + product.GetHashCode());

            return hash;
        }

        #region NotifyPropertyChanged impl.

        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
