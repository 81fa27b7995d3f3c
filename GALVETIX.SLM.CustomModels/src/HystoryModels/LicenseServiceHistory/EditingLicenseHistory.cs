/*
 * Records an edit of one license: its key plus the owner and status before and after. The object
 * is written to and read from XML text with a DataContractSerializer, and Deserialize copies each
 * read member onto this instance. ToString builds a message that names the key and adds a line
 * only for each field that actually changed.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace GALVETIX.SLM.CustomModels.HystoryModels.LicenseServiceHistory
{
    [DataContract]
    public class EditingLicenseHistory : IActivitiesHistory
    {
        #region Fields

        /// <summary>
        /// Both owner fields start empty and their setters ignore null, so a null passed to the
        /// constructor reads back as an empty string.
        /// </summary>
        private string _oldLicenseOwner = string.Empty;
        private string _newLicenseOwner = string.Empty;

        #endregion

        #region Properties

        [DataMember]
        public Guid LicenseKey { get; set; }

        [DataMember]
        public string OldLicenseOwner
        {
            get { return _oldLicenseOwner; }
            set
            {
                if (value == null)
                    return;

                _oldLicenseOwner = value;
            }
        }

        [DataMember]
        public string NewLicenseOwner
        {
            get { return _newLicenseOwner; }
            set
            {
                if (value == null)
                    return;

                _newLicenseOwner = value;
            }
        }

        [DataMember]
        public bool OldLicenseStatus { get; set; }

        [DataMember]
        public bool NewLicenseStatus { get; set; }

        #endregion

        #region Constructor

        public EditingLicenseHistory(Guid licenseKey, string oldLicenseOwner, string newLicenseOwner, bool oldLicenseStatus, bool newLicenseStatus) {
            LicenseKey = licenseKey;
            OldLicenseOwner = oldLicenseOwner;
            NewLicenseOwner = newLicenseOwner;
            OldLicenseStatus = oldLicenseStatus;
            NewLicenseStatus = newLicenseStatus;
        }

        public EditingLicenseHistory() { }

        #endregion

        public int ActivityId { get { return (int)Activities.EditLicense; } }

        public string Serialize()
        {
            var dcs = new DataContractSerializer(typeof(EditingLicenseHistory));
            using (var stringWriter = new StringWriter()) {
                using (var writer = new XmlTextWriter(stringWriter)) {
                    dcs.WriteObject(writer, this);
                    // The flush moves any buffered XML into the StringWriter before its text is
                    // returned.
                    writer.Flush();
                    return stringWriter.ToString();
                }
            }
        }

        public void Deserialize(string innerXml)
        {
            var dcs = new DataContractSerializer(typeof(EditingLicenseHistory));
            using (XmlReader reader = XmlReader.Create(new StringReader(innerXml))) {
                var licHistory = dcs.ReadObject(reader) as EditingLicenseHistory;

                // Members are copied one by one; a null owner in the read object is skipped by its
                // setter and the current value kept.
                if (licHistory != null) {
                    LicenseKey = licHistory.LicenseKey;
                    OldLicenseOwner = licHistory.OldLicenseOwner;
                    NewLicenseOwner = licHistory.NewLicenseOwner;
                    OldLicenseStatus = licHistory.OldLicenseStatus;
                    NewLicenseStatus = licHistory.NewLicenseStatus;
                }
            }
        }

        public override string ToString()
        {
            string publicHistory = $"Отредактированна лицензия (лицензионный ключ: {LicenseKey}). Обновленные данные:\n";

            // The string comparison is ordinal and case-sensitive, so a change from "abc" to "ABC"
            // counts as a change.
            if (OldLicenseOwner != NewLicenseOwner)
                publicHistory += $"Владелец лицензии изменился на: {NewLicenseOwner}\n";

            // The new status is shown as "Активирована" for true and "Деактивирована" for false.
            if (OldLicenseStatus != NewLicenseStatus)
                publicHistory += $"Статус лицензии изменился на: {(NewLicenseStatus ? "Активирована" : "Деактивирована")}\n";

            // When neither field changed, nothing was appended and the text still ends with the
            // header's suffix. That suffix is cut off, so the message ends after the key's closing
            // parenthesis and a space.
            if (publicHistory.EndsWith("Обновленные данные:\n")) {
                string end = "Обновленные данные:\n";
                publicHistory = publicHistory.Remove(publicHistory.Length - end.Length, end.Length);
            }

            // Example: only the status goes from false to true, giving the header and then the
            // status line with "Активирована"; the last newline is trimmed.
            return publicHistory.TrimEnd('\n');
        }
    }
}
