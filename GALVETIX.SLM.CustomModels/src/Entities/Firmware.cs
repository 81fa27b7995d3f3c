/*
 * Describes a firmware record for data-contract serialization: its id, name, creation date,
 * comment and the products tied to it. The name and comment setters raise PropertyChanged so that
 * bound views refresh. Equals and GetHashCode combine every field, trimming the two strings and
 * walking the product list in order.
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
    public class Firmware : IEquatable<Firmware>, INotifyPropertyChanged
    {
        private string _firmwareName = string.Empty;
        private string _comment = string.Empty;
        private ObservableCollection<Product> _firmwareProducts = new ObservableCollection<Product>();

        [DataMember]
        public int FirmwareId { get; set; }
        [DataMember]
        public string FirmwareName
        {
            get { return _firmwareName; }
            set
            {
                // Null is ignored and the old value kept.
                if (value == null) return;

                _firmwareName = value;
                OnPropertyChanged();
            }
        }
        [DataMember]
        public DateTime CreationDate { get; set; }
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
        [DataMember]
        public ObservableCollection<Product> FirmwareProducts
        {
            get { return _firmwareProducts; }
            // Replacing the collection skips null and raises no PropertyChanged, unlike the name
            // and comment setters.
            set
            {
                if (value == null) return;
                _firmwareProducts = value;
            }
        }

        /// <summary>
        /// Equality is decided by comparing GetHashCode results and then the fields themselves.
        /// </summary>
        public bool Equals(Firmware otherFirmware)
        {
            if (otherFirmware == null)
                return false;

            // Because of trimming, names that differ only in outer spaces count as equal, such as
            // "FW1 " and "FW1". Products must match one by one, in the same order.
            return GetHashCode() == otherFirmware.GetHashCode()
                && FirmwareId == otherFirmware.FirmwareId
                && (FirmwareName ?? string.Empty).Trim() == (otherFirmware.FirmwareName ?? string.Empty).Trim()
                && CreationDate == otherFirmware.CreationDate
                && (Comment ?? string.Empty).Trim() == (otherFirmware.Comment ?? string.Empty).Trim()
                && _firmwareProducts.SequenceEqual(otherFirmware._firmwareProducts);
        }

        /// <summary>
        /// Uses the 8 × hash + value chain. With FirmwareId 3 the hash is 3 after the first step,
        /// and the name's hash is then added to 24. Adding, removing or reordering products changes
        /// the result.
        /// </summary>
        public override int GetHashCode()
        {
            var hash = 0;

            hash = hash + ((hash * 7) + FirmwareId.GetHashCode());
            hash = hash + ((hash * 7) + (FirmwareName ?? string.Empty).Trim().GetHashCode());
            hash = hash + ((hash * 7) + CreationDate.GetHashCode());
            hash = hash + ((hash * 7) + (Comment ?? string.Empty).Trim().GetHashCode());

            foreach (var product in _firmwareProducts)
                hash = hash + ((hash * 7) + product.GetHashCode());

            return hash;
        }

        #region NotifyPropertyChanged impl.

        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // Copying the delegate to a local means the null check and the call use the same
            // delegate, even if a handler unsubscribes in between.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
