using GALVETIX.SLM.CustomModels.Annotations;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace GALVETIX.SLM.CustomModels.Entities
{
    /// <summary>
    /// A client record that raises PropertyChanged from its setters. Equality is decided by
    /// comparing hash codes.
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
                // A null value is dropped without a notification, so ClientName stays non-null and
                // Trim in GetHashCode cannot meet null.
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
        /// Compares hash codes only, so two clients count as equal when their id, trimmed name,
        /// status and trimmed comment hash the same.
        /// </summary>
        public bool Equals(Client otherClient)
        {
            if (otherClient == null)
                return false;

            return GetHashCode() == otherClient.GetHashCode();
        }

        public override int GetHashCode()
        {
            int hash = 0;
            hash += ((hash * 7) + ClientId.GetHashCode());
            // Trimming makes leading and trailing spaces irrelevant: " ab " and "ab" hash the
            // same, so such clients compare equal.
            hash += ((hash * 7) + ClientName.Trim().GetHashCode());
            hash += ((hash * 7) + Status.GetHashCode());
            hash += ((hash * 7) + Comment.Trim().GetHashCode());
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
