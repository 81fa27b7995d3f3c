/*
 * Holds a device record for data-contract serialization and data binding, with its connection
 * types and bound firmwares. String and collection setters drop null so the fields stay non-null,
 * and most setters raise PropertyChanged through OnPropertyChanged. Equals compares GetHashCode
 * results first, then each field with strings trimmed, then both sequences element by element.
 * GetHashCode folds the scalar fields in a fixed order, then each connection type and each
 * firmware, so list order and firmware contents both count.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using GALVETIX.SLM.CustomModels.AdditionalModels;
using GALVETIX.SLM.CustomModels.Annotations;

namespace GALVETIX.SLM.CustomModels.Entities
{
    /// <summary>
    /// Device with its connection types and bound firmwares. Its hash folds in each firmware's
    /// hash, which in turn folds in that firmware's products. Editing a product bound to a firmware
    /// therefore changes the device's hash and equality.
    /// </summary>
    [DataContract]
    public class Device : IEquatable<Device>, INotifyPropertyChanged
    {
        private string _deviceName = string.Empty;
        private string _description = string.Empty;
        private string _deviceCode = string.Empty;
        private bool _status;
        /// <summary>
        /// Starts as an empty list, so GetHashCode and Equals can enumerate it without a null
        /// check.
        /// </summary>
        private DeviceConnectionTypes _deviceConnectionTypes = new DeviceConnectionTypes();
        private ObservableCollection<Firmware> _deviceFirmwares = new ObservableCollection<Firmware>();

        #region Properties

        /// <summary>
        /// An auto-property, so assigning it raises no PropertyChanged event, yet it is the first
        /// term of the hash and is checked in Equals.
        /// </summary>
        [DataMember]
        public int DeviceUniqueId { get; set; }
        [DataMember]
        public string DeviceName
        {
            get { return _deviceName; }
            set
            {
                // Null assignments are dropped.
                if (value == null) return;

                _deviceName = value;
                OnPropertyChanged();
            }
        }
        [DataMember]
        public string DeviceCode
        {
            get { return _deviceCode; }
            set
            {
                if (value == null) return;

                _deviceCode = value;
                OnPropertyChanged();
            }
        }
        [DataMember]
        public bool Status
        {
            get { return _status; }
            set
            {
                // Raises the event on every assignment, even when the value is unchanged.
                _status = value;
                OnPropertyChanged();
            }
        }
        [DataMember]
        public string Description
        {
            get { return _description; }
            set
            {
                if (value == null) return;

                _description = value;
                OnPropertyChanged();
            }
        }
        [DataMember]
        public DeviceConnectionTypes DeviceConnectionTypes
        {
            get { return _deviceConnectionTypes; }
            set
            {
                // Null is ignored, keeping a collection to enumerate in GetHashCode.
                if (value == null) return;

                _deviceConnectionTypes = value;
                OnPropertyChanged();
            }
        }
        [DataMember]
        public ObservableCollection<Firmware> DeviceFirmwares
        {
            get { return _deviceFirmwares; }
            set
            {
                if (value == null) return;

                // Unlike the other setters, this one raises no PropertyChanged event when the
                // collection instance is replaced.
                _deviceFirmwares = value;
            }
        }

        #endregion

        #region NotifyPropertyChanged impl.

        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // Copying the delegate first means a subscriber leaving between the null check and the
            // call cannot cause a null invocation.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        public bool Equals(Device otherDevice)
        {
            if (otherDevice == null)
                return false;

            // A differing hash returns false before any field is read, but equal hashes still need
            // every field to match, since different contents can share a hash. Strings compare
            // after Trim, so " A1 " equals "A1". Connection types and firmwares must match in the
            // same order, and firmwares are compared with Firmware.Equals through the default
            // equality comparer.
            return GetHashCode() == otherDevice.GetHashCode()
                && DeviceUniqueId == otherDevice.DeviceUniqueId
                && (DeviceName ?? string.Empty).Trim() == (otherDevice.DeviceName ?? string.Empty).Trim()
                && (DeviceCode ?? string.Empty).Trim() == (otherDevice.DeviceCode ?? string.Empty).Trim()
                && Status == otherDevice.Status
                && (Description ?? string.Empty).Trim() == (otherDevice.Description ?? string.Empty).Trim()
                && DeviceConnectionTypes.ConnectionTypes.SequenceEqual(otherDevice.DeviceConnectionTypes.ConnectionTypes)
                && DeviceFirmwares.SequenceEqual(otherDevice.DeviceFirmwares);
        }

        public override int GetHashCode()
        {
            var hash = 0;

            // An int hashes to its own value, so DeviceUniqueId 3 gives 3 here. The next step then
            // gives 3 + 21 + the trimmed name's hash.
            hash = hash + ((hash * 7) + DeviceUniqueId.GetHashCode());
            hash = hash + ((hash * 7) + (DeviceName ?? string.Empty).Trim().GetHashCode());
            hash = hash + ((hash * 7) + (DeviceCode ?? string.Empty).Trim().GetHashCode());
            hash = hash + ((hash * 7) + Status.GetHashCode());
            hash = hash + ((hash * 7) + (Description ?? string.Empty).Trim().GetHashCode());

            // DeviceConnectionTypes is enumerated through its public GetEnumerator. Items arrive
            // as boxed enums, whose hash is the numeric value (LAN 1, USB_Serial 2).
            foreach (var type in DeviceConnectionTypes)
                hash = hash + ((hash * 7) + type.GetHashCode());

            // An empty firmware collection adds nothing and leaves the hash as it was after the
            // connection types.
            foreach (var deviceFirmware in DeviceFirmwares)
                hash = hash + ((hash * 7) + deviceFirmware.GetHashCode());

            return hash;
        }
    }
}
