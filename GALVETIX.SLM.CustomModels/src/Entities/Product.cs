/*
 * Models a product for data-contract transfer, with its id, name, code, status, dates and comment;
 * ProductInLicense builds on it. Every setter except those for the id and the creation date raises
 * PropertyChanged under the property's name. Equals and GetHashCode cover all fields and trim the
 * three strings. Equals calls the virtual GetHashCode, so a subclass override of it also takes
 * part in Product's comparison.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using GALVETIX.SLM.CustomModels.Annotations;

namespace GALVETIX.SLM.CustomModels.Entities
{
    [DataContract]
    public class Product : IEquatable<Product>, INotifyPropertyChanged
    {
        /// <summary>
        /// These start as string.Empty and the setters skip null. Equals and GetHashCode call Trim
        /// on them directly, without the null-coalescing used by Firmware and License, so they rely
        /// on these fields holding a string.
        /// </summary>
        private string _productName = string.Empty;
        private string _productCode = string.Empty;
        private bool _status;
        private string _comment = string.Empty;
        private DateTime _lastEditDate;

        [DataMember]
        public int ProductUniqueId { get; set; }
        [DataMember]
        public string ProductName
        {
            get { return _productName; }
            set
            {
                if (value == null) return;

                _productName = value;
                OnPropertyChanged();
            }
        }
        [DataMember]
        public string ProductCode
        {
            get { return _productCode; }
            set
            {
                if (value == null) return;

                _productCode = value;
                OnPropertyChanged();
            }
        }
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
        public string Comment
        {
            get { return _comment; }
            set
            {
                if (value == null) return;

                _comment = value;
                OnPropertyChanged();
            }
        }

        public bool Equals(Product otherProduct)
        {
            if (otherProduct == null)
                return false;

            // After trimming, the codes "ABC-1" and " ABC-1 " compare equal, but letter case still
            // matters.
            return GetHashCode() == otherProduct.GetHashCode()
                && ProductUniqueId == otherProduct.ProductUniqueId
                && ProductName.Trim() == otherProduct.ProductName.Trim()
                && ProductCode.Trim() == otherProduct.ProductCode.Trim()
                && Status == otherProduct.Status
                && CreationDate == otherProduct.CreationDate
                && LastEditDate == otherProduct.LastEditDate
                && Comment.Trim() == otherProduct.Comment.Trim();
        }

        /// <summary>
        /// For ProductUniqueId 2 the first step gives 2, and the name's hash is then added to 16.
        /// Status adds 1 for true and 0 for false.
        /// </summary>
        public override int GetHashCode()
        {
            var hash = 0;

            hash = hash + ((hash * 7) + ProductUniqueId.GetHashCode());
            hash = hash + ((hash * 7) + ProductName.Trim().GetHashCode());
            hash = hash + ((hash * 7) + ProductCode.Trim().GetHashCode());
            hash = hash + ((hash * 7) + Status.GetHashCode());
            hash = hash + ((hash * 7) + CreationDate.GetHashCode());
            hash = hash + ((hash * 7) + LastEditDate.GetHashCode());
            hash = hash + ((hash * 7) + Comment.Trim().GetHashCode());

            return hash;
        }

        #region NotifyPropertyChanged impl.

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Being protected and virtual lets ProductInLicense raise the event from its own setters.
        /// </summary>
        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
