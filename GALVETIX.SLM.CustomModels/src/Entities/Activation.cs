/*
 * Stores one activation record as a data contract and gives it value equality. GetHashCode folds
 * all five members into one int, and Equals uses that hash to reject quickly before it compares
 * each member, with the serial number compared byte by byte.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;

namespace GALVETIX.SLM.CustomModels.Entities
{
    [DataContract]
    public class Activation : IEquatable<Activation>
    {
        [DataMember]
        public long ActivationId { get; set; }
        
        [DataMember]
        public byte[] SerialNumber { get; set; }

        [DataMember]
        public Guid LicenseKey { get; set; }

        [DataMember]
        public int ProductUniqueId { get; set; }

        [DataMember]
        public DateTime ActivationDate { get; set; }

        /// <summary>
        /// Equality is decided by comparing the hash codes below, which cover all five data
        /// members, and then the members themselves.
        /// </summary>
        public bool Equals(Activation otherActivation)
        {
            if (otherActivation == null)
                return false;

            // Unequal hashes prove the records differ, so most mismatches end here. Equal hashes
            // can still collide, which is why every member is compared afterwards.
            return GetHashCode() == otherActivation.GetHashCode()
                && ActivationId == otherActivation.ActivationId
                && SerialNumber.SequenceEqual(otherActivation.SerialNumber)
                && LicenseKey == otherActivation.LicenseKey
                && ProductUniqueId == otherActivation.ProductUniqueId
                && ActivationDate == otherActivation.ActivationDate;
        }

        public override int GetHashCode()
        {
            int hash = 0;
            hash = (hash * 7) + ActivationId.GetHashCode();

            // Each step below adds hash*7 + x to hash, which gives hash*8 + x. Example:
            // ActivationId 1 gives 1, then serial byte 2 gives 1*8 + 2 = 10, before the key is
            // folded in.
            foreach (var s in SerialNumber)
                hash += (hash * 7) + s.GetHashCode();

            hash += (hash * 7) + LicenseKey.GetHashCode();
            hash += (hash * 7) + ProductUniqueId.GetHashCode();
            hash += (hash * 7) + ActivationDate.GetHashCode();
            return hash;
        }
    }
}
