/*
 * Adds to Product a count of units the license grants, a remnant count and a status of its own
 * within the license. Its setters raise the inherited PropertyChanged. Equality and the hash add
 * the count and the in-license status to Product's fields, and ProductRemnant takes part in
 * neither.
 */
using System;
using System.Runtime.Serialization;
using GALVETIX.SLM.CustomModels.Annotations;

namespace GALVETIX.SLM.CustomModels.Entities
{
    [DataContract]
    public class ProductInLicense : Product, IEquatable<ProductInLicense>
    {
        private int _productCount;
        private int _productRemnant;
        private bool _productInLicenseStatus;

        [DataMember]
        public int ProductCount
        {
            get { return _productCount; }
            set
            {
                _productCount = value;
                OnPropertyChanged();
            }
        }
        [DataMember]
        public int ProductRemnant
        {
            get { return _productRemnant; }
            set
            {
                _productRemnant = value;
                OnPropertyChanged();
            }
        }
        [DataMember]
        public bool ProductInLicenseStatus
        {
            get { return _productInLicenseStatus; }
            set
            {
                _productInLicenseStatus = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Overload for the derived type; equality rests on the hash below and then the fields.
        /// </summary>
        public bool Equals(ProductInLicense otherProduct)
        {
            if (otherProduct == null)
                return false;

            // The cast to Product runs Product's field checks. The hash check inside them calls
            // this class's GetHashCode, because that method is virtual. Two entries that differ
            // only in their remnant are equal.
            return GetHashCode() == otherProduct.GetHashCode()
                && Equals((Product)otherProduct)
                && ProductCount == otherProduct.ProductCount
                && ProductInLicenseStatus == otherProduct.ProductInLicenseStatus;
        }

        /// <summary>
        /// Follows Product's chain but inserts ProductCount and ProductInLicenseStatus after
        /// Status, so the result differs from Product's hash for the same base fields. Reordering
        /// these lines changes the result.
        /// </summary>
        public override int GetHashCode()
        {
            var hash = 0;

            hash = hash + ((hash * 7) + ProductUniqueId.GetHashCode());
            hash = hash + ((hash * 7) + ProductName.Trim().GetHashCode());
            hash = hash + ((hash * 7) + ProductCode.Trim().GetHashCode());
            hash = hash + ((hash * 7) + Status.GetHashCode());
            hash = hash + ((hash * 7) + ProductCount.GetHashCode());
            hash = hash + ((hash * 7) + ProductInLicenseStatus.GetHashCode());
            hash = hash + ((hash * 7) + CreationDate.GetHashCode());
            hash = hash + ((hash * 7) + LastEditDate.GetHashCode());
            hash = hash + ((hash * 7) + Comment.Trim().GetHashCode());

            return hash;
        }
    }
}
