/*
 * Holds an application user for data-contract serialization and data binding: id, name, password,
 * role, status and comment. String setters drop null, and every property except UserId raises
 * PropertyChanged on each accepted assignment. Equals rejects a differing GetHashCode and then
 * compares each field, with strings trimmed. GetHashCode folds the same six fields in a fixed
 * order as 8 * hash + field hash.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using GALVETIX.SLM.CustomModels.Annotations;

namespace GALVETIX.SLM.CustomModels.Entities
{
    /// <summary>
    /// Application user compared by content, with the password part of both equality and hash.
    /// </summary>
    [DataContract]
    public class User : IEquatable<User>, INotifyPropertyChanged
    {
        private string _userName = string.Empty;
        private string _password = string.Empty;
        /// <summary>
        /// Defaults to 0, which is no UserRole member, until Role is assigned.
        /// </summary>
        private UserRole _role;
        private bool _status;
        private string _comment = string.Empty;

        /// <summary>
        /// An auto-property with no change notification. Its value is the first term of the hash.
        /// </summary>
        [DataMember]
        public int UserId { get; set; }
        [DataMember]
        public string UserName
        {
            get { return _userName; }
            set
            {
                // Null is ignored.
                if (value == null) return;

                _userName = value;
                OnPropertyChanged();
            }
        }
        [DataMember]
        public string Password
        {
            get { return _password; }
            set
            {
                // A null password is dropped, so the field keeps its last value and Trim never
                // sees null.
                if (value == null) return;

                _password = value;
                OnPropertyChanged();
            }
        }
        [DataMember]
        public UserRole Role
        {
            get { return _role; }
            set
            {
                // Any cast int can be stored here, including one with no UserRole member. Equals
                // and the hash both use the raw number.
                _role = value;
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

        public bool Equals(User otherProduct)
        {
            if (otherProduct == null)
                return false;

            // Names, passwords and comments that differ only in surrounding spaces match here,
            // because both sides are trimmed. The ?? string.Empty keeps Trim from being called on
            // null.
            return GetHashCode() == otherProduct.GetHashCode()
                && UserId == otherProduct.UserId
                && (UserName ?? string.Empty).Trim() == (otherProduct.UserName ?? string.Empty).Trim()
                && (Password ?? string.Empty).Trim() == (otherProduct.Password ?? string.Empty).Trim()
                && Role == otherProduct.Role
                && Status == otherProduct.Status
                && (Comment ?? string.Empty).Trim() == (otherProduct.Comment ?? string.Empty).Trim();
        }

        public override int GetHashCode()
        {
            var hash = 0;

            // With UserId 4 this step gives 4, and the name step then gives 4 + 28 + the name's
            // hash, that is 32 plus that hash.
            hash = hash + ((hash * 7) + UserId.GetHashCode());
            hash = hash + ((hash * 7) + (UserName ?? string.Empty).Trim().GetHashCode());
            // Password is trimmed like the other strings, so surrounding whitespace does not
            // affect equality.
            hash = hash + ((hash * 7) + (Password ?? string.Empty).Trim().GetHashCode());
            // The enum hashes as its numeric value (Administrator 1, RegularUser 3), so
            // renumbering UserRole changes user hashes.
            hash = hash + ((hash * 7) + Role.GetHashCode());
            // A true Status adds 1 at this step and false adds 0, so flipping it changes the
            // result.
            hash = hash + ((hash * 7) + Status.GetHashCode());
            // Comment is the last term, so its hash is added unscaled to eight times the running
            // total.
            hash = hash + ((hash * 7) + (Comment ?? string.Empty).Trim().GetHashCode());

            // In the default unchecked context the running total wraps on overflow instead of
            // throwing.
            return hash;
        }

        #region NotifyPropertyChanged impl.

        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // The handler is read into a local once. A subscriber removed by another thread after
            // the null check then cannot turn the call into a null invocation.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
