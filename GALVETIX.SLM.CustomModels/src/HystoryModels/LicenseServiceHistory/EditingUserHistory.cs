/*
 * Records an edit of a user as old and new values for name, status and comment. Serialize writes
 * the object to XML text with a DataContractSerializer. Deserialize reads such text and copies all
 * six members onto this instance. ToString names the user by the old name and lists only the
 * values that changed.
 */
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace GALVETIX.SLM.CustomModels.HystoryModels.LicenseServiceHistory
{
    [DataContract]
    public class EditingUserHistory : IActivitiesHistory
    {
        #region Fields

        /// <summary>
        /// These fields have no initializer and the setters ignore null, so a field that is never
        /// given a non-null value stays null.
        /// </summary>
        private string _oldUserName;
        private string _oldUserComment;
        private string _newUserName;
        private string _newUserComment;

        #endregion

        #region Properties

        [DataMember]
        public string OldUserName
        {
            get { return _oldUserName; }
            set
            {
                if (value == null)
                    return;

                _oldUserName = value;
            }
        }

        [DataMember]
        public bool OldUserStatus { get; set; }

        [DataMember]
        public string OldUserComment
        {
            get { return _oldUserComment; }
            set
            {
                if (value == null)
                    return;

                _oldUserComment = value;
            }
        }

        [DataMember]
        public string NewUserName
        {
            get { return _newUserName; }
            set
            {
                if (value == null)
                    return;

                _newUserName = value;
            }
        }

        [DataMember]
        public bool NewUserStatus { get; set; }

        [DataMember]
        public string NewUserComment
        {
            get { return _newUserComment; }
            set
            {
                if (value == null)
                    return;

                _newUserComment = value;
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// A null argument for a name or comment leaves that field null, because the setter returns
        /// without assigning.
        /// </summary>
        public EditingUserHistory(
            string oldUserName,
            bool oldUserStatus,
            string oldUserComment,
            string newUserName,
            bool newUserStatus,
            string newUserComment)
        {
            OldUserName = oldUserName;
            OldUserStatus = oldUserStatus;
            OldUserComment = oldUserComment;
            NewUserName = newUserName;
            NewUserStatus = newUserStatus;
            NewUserComment = newUserComment;
        }

        public EditingUserHistory() { }

        #endregion

        public int ActivityId { get { return (int)Activities.EditUser; } }

        public string Serialize()
        {
            var dcs = new DataContractSerializer(typeof(EditingUserHistory));
            using (var stringWriter = new StringWriter()) {
                using (var writer = new XmlTextWriter(stringWriter)) {
                    // Flushing before reading the StringWriter makes sure the returned text holds
                    // the complete XML.
                    dcs.WriteObject(writer, this);
                    writer.Flush();

                    return stringWriter.ToString();
                }
            }
        }

        public void Deserialize(string innerXml)
        {
            var dcs = new DataContractSerializer(typeof(EditingUserHistory));
            using (XmlReader reader = XmlReader.Create(new StringReader(innerXml))) {
                // Malformed text throws here, so no member is changed by a failed read.
                var userHistory = dcs.ReadObject(reader) as EditingUserHistory;

                // A string member missing from the XML is null in the read object; its setter
                // skips it and this instance keeps its current value.
                if (userHistory != null) {
                    OldUserName = userHistory.OldUserName;
                    OldUserStatus = userHistory.OldUserStatus;
                    OldUserComment = userHistory.OldUserComment;
                    NewUserName = userHistory.NewUserName;
                    NewUserStatus = userHistory.NewUserStatus;
                    NewUserComment = userHistory.NewUserComment;
                }
            }
        }

        public override string ToString()
        {
            // A null old name interpolates as nothing, so the header then reads "Отредактирован
            // пользователь . Обновленные данные:".
            string publicHistory = $"Отредактирован пользователь {OldUserName}. Обновленные данные:\n";

            // String != treats two nulls as equal but null and empty as different, so a change
            // from null to empty is reported with an empty new value.
            if (OldUserName != NewUserName)
                publicHistory += $"Имя пользователя изменилось на: {NewUserName}\n";
            // The new status is shown as "Активирован" for true and "Деактивирован" for false.
            if (OldUserStatus != NewUserStatus)
                publicHistory += $"Статус пользователя изменился на: {(NewUserStatus ? "Активирован" : "Деактивирован")}\n";
            if (OldUserComment != NewUserComment)
                publicHistory += $"Комментарий изменился на: {NewUserComment}\n";

            // When nothing was appended, the header's suffix and its newline are cut, leaving only
            // the first sentence and a space.
            if (publicHistory.EndsWith("Обновленные данные:\n")) {
                string end = "Обновленные данные:\n";
                publicHistory = publicHistory.Remove(publicHistory.Length - end.Length, end.Length);
            }

            // Example: only the comment changes to "new", giving the header and "Комментарий
            // изменился на: new", with the final newline trimmed.
            return publicHistory.TrimEnd('\n');
        }
    }
}
