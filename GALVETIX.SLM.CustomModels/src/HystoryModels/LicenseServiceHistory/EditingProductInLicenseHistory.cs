/*
 * Records a change to one product inside a license: the license owner and key, the product name,
 * and old and new values for the product count and its status in the license. Serialize and
 * Deserialize move the whole object to and from XML text with a DataContractSerializer, and
 * Deserialize copies every member onto this instance. ToString builds a header naming product,
 * owner and key, then adds a line for each pair that differs.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace GALVETIX.SLM.CustomModels.HystoryModels.LicenseServiceHistory
{
    [DataContract]
    public class EditingProductInLicenseHistory : IActivitiesHistory
    {
        #region Fields

        /// <summary>
        /// Both names start empty and their setters ignore null, so neither the constructor nor
        /// Deserialize can make them null.
        /// </summary>
        private string _licenseOwner = string.Empty;
        private string _editingProductName = string.Empty;

        #endregion

        #region Properties

        [DataMember]
        public string LicenseOwner
        {
            get { return _licenseOwner; }
            set
            {
                if (value == null)
                    return;

                _licenseOwner = value;
            }
        }

        [DataMember]
        public Guid LicenseKey { get; set; }

        [DataMember]
        public string EditingProductName
        {
            get { return _editingProductName; }
            set
            {
                if (value == null)
                    return;

                _editingProductName = value;
            }
        }

        [DataMember]
        public int OldProductCount { get; set; }

        [DataMember]
        public int NewProductCount { get; set; }

        [DataMember]
        public bool OldProductInLicenseStatus { get; set; }

        [DataMember]
        public bool NewProductInLicenseStatus { get; set; }

        #endregion

        #region Constructor

        public EditingProductInLicenseHistory(
            string licenseOwner,
            Guid licenseKey,
            string editingProductName,
            int oldProductCount,
            int newProductCount,
            bool oldProductInLicenseStatus,
            bool newProductInLicenseStatus)
        {
            LicenseOwner = licenseOwner;
            LicenseKey = licenseKey;
            EditingProductName = editingProductName;
            OldProductCount = oldProductCount;
            NewProductCount = newProductCount;
            OldProductInLicenseStatus = oldProductInLicenseStatus;
            NewProductInLicenseStatus = newProductInLicenseStatus;
        }

        public EditingProductInLicenseHistory() { }

        #endregion

        public int ActivityId { get { return (int)Activities.EditProductInLicense; } }

        public string Serialize()
            {
            var dcs = new DataContractSerializer(typeof(EditingProductInLicenseHistory));
            using (var stringWriter = new StringWriter()) {
                using (var writer = new XmlTextWriter(stringWriter)) {
                    dcs.WriteObject(writer, this);
                    // The flush ensures all of the XML has reached the StringWriter before its
                    // text is returned.
                    writer.Flush();
                    return stringWriter.ToString();
                }
            }
        }

        public void Deserialize(string innerXml)
        {
            var dcs = new DataContractSerializer(typeof(EditingProductInLicenseHistory));
            using (XmlReader reader = XmlReader.Create(new StringReader(innerXml))) {
                // Malformed text throws at this read, before any member changes.
                var prodInLicHistory = dcs.ReadObject(reader) as EditingProductInLicenseHistory;

                // A name missing from the XML arrives as null and is skipped by its setter; the
                // counts, statuses and key are copied as read.
                if (prodInLicHistory != null) {
                    LicenseOwner = prodInLicHistory.LicenseOwner;
                    LicenseKey = prodInLicHistory.LicenseKey;
                    EditingProductName = prodInLicHistory.EditingProductName;
                    OldProductCount = prodInLicHistory.OldProductCount;
                    NewProductCount = prodInLicHistory.NewProductCount;
                    OldProductInLicenseStatus = prodInLicHistory.OldProductInLicenseStatus;
                    NewProductInLicenseStatus = prodInLicHistory.NewProductInLicenseStatus;
                }
            }
        }

        public override string ToString()
        {
            string publicHistory = $"Отредактирован продукт {EditingProductName} в лицензии (владелец {LicenseOwner}, лицензионный ключ {LicenseKey}). Обновленные данные:\n";

            // The count line shows only the new count. Example: 5 to 7 appends "Количество
            // продуктов лицензии изменилось: 7".
            if (OldProductCount != NewProductCount)
                publicHistory += $"Количество продуктов лицензии изменилось: {NewProductCount}\n";

            // The status is interpolated straight from the bool, so the line reads "True" or
            // "False".
            if (OldProductInLicenseStatus != NewProductInLicenseStatus)
                publicHistory += $"Статус продукта в лицензии изменился на: {NewProductInLicenseStatus}\n";

            // If neither the count nor the status differs, the header's "Обновленные данные:"
            // suffix and its newline are cut, leaving the header's first sentence and a space.
            if (publicHistory.EndsWith("Обновленные данные:\n")) {
                string end = "Обновленные данные:\n";
                publicHistory = publicHistory.Remove(publicHistory.Length - end.Length, end.Length);
            }

            // Trimming removes the newline after the last appended line, so the message ends on
            // its last value.
            return publicHistory.TrimEnd('\n');
        }
    }
}
