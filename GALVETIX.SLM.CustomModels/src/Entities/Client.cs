using GALVETIX.SLM.CustomModels.Annotations;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace GALVETIX.SLM.CustomModels.Entities
{
    /// <summary>
    /// A client record that raises PropertyChanged from its setters. Equality is decided by
    /// comparing id, trimmed name, status and trimmed comment.
    /// </summary>
    [DataContract]
    public class Client : IEquatable<Client>, INotifyPropertyChanged
    {
        private string _clientName = string.Empty;
        private string _comment = string.Empty;
        private bool _status;

        [DataMember]
        public int ClientId { get; set; }

        [DataMember]
        public string ClientName
        {
            get { return _clientName; }
            set
            {
                // A null value is dropped without a notification. The field can still be null after
                // deserialization, which skips the initializer.
                if (value == null)
                    return;

                _clientName = value;
                OnPropertyChanged();
            }
        }

        [DataMember]
        public bool Status
        {
            get { return _status; }
            set
            {
                // Status has no null guard and raises PropertyChanged on every set, even when the
                // value does not change.
                _status = value;
                OnPropertyChanged();
            }
        }

        [DataMember]
        public string Comment
        {
            get { return _comment; }
            set
            {
                if (value == null)
                    return;

                _comment = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Two clients count as equal when their id, trimmed name, status and trimmed comment
        /// are the same.
        /// </summary>
        public bool Equals(Client otherClient)
        {
            if (otherClient == null)
                return false;

            return ClientId == otherClient.ClientId
                && (ClientName ?? string.Empty).Trim() == (otherClient.ClientName ?? string.Empty).Trim()
                && Status == otherClient.Status
                && (Comment ?? string.Empty).Trim() == (otherClient.Comment ?? string.Empty).Trim();
        }

        public override int GetHashCode()
        {
            int hash = 0;
            hash += ((hash * 7) + ClientId.GetHashCode());
            // Trimming makes leading and trailing spaces irrelevant: " ab " and "ab" hash the
            // same, so such clients compare equal.
            hash += ((hash * 7) + (ClientName ?? string.Empty).Trim().GetHashCode());
            hash += ((hash * 7) + Status.GetHashCode());
            hash += ((hash * 7) + (Comment ?? string.Empty).Trim().GetHashCode());
            return hash;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // The ?. call raises the event only when at least one handler is attached.
            // CallerMemberName fills in the calling property's name.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
