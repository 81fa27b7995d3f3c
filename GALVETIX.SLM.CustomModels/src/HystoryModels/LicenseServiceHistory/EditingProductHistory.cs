/*
 * Records an edit of a product as pairs of old and new values for name, code, status and comment.
 * Serialize writes the whole object to XML text through a DataContractSerializer. Deserialize
 * reads that text and copies all eight members onto this instance. ToString compares each pair and
 * reports only the new values that differ, naming the product by its old name even when the name
 * itself changed.
 */
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace GALVETIX.SLM.CustomModels.HystoryModels.LicenseServiceHistory
{
    [DataContract]
    public class EditingProductHistory : IActivitiesHistory
    {
        #region Fields

        /// <summary>
        /// Every string field starts empty and its setter drops null, so null and an empty string
        /// end up the same. An edit from null to empty is therefore not reported.
        /// </summary>
        private string _oldProductName = string.Empty;
        private string _oldProductCode = string.Empty;
        private string _oldProductComment = string.Empty;
        private string _newProductName = string.Empty;
        private string _newProductCode = string.Empty;
        private string _newProductComment = string.Empty;

        #endregion

        #region Properties

        [DataMember]
        public string OldProductName
        {
            get { return _oldProductName; }
            set
            {
                if (value == null)
                    return;

                _oldProductName = value;
            }
        }

        [DataMember]
        public string OldProductCode
        {
            get { return _oldProductCode; }
            set
            {
                if (value == null)
                    return;

                _oldProductCode = value;
            }
        }

        [DataMember]
        public bool OldProductStatus { get; set; }

        [DataMember]
        public string OldProductComment
        {
            get { return _oldProductComment; }
            set
            {
                if (value == null)
                    return;

                _oldProductComment = value;
            }
        }

        [DataMember]
        public string NewProductName
        {
            get { return _newProductName; }
            set
            {
                if (value == null)
                    return;

                _newProductName = value;
            }
        }

        [DataMember]
        public string NewProductCode
        {
            get { return _newProductCode; }
            set
            {
                if (value == null)
                    return;

                _newProductCode = value;
            }
        }

        [DataMember]
        public bool NewProductStatus { get; set; }

        [DataMember]
        public string NewProductComment
        {
            get { return _newProductComment; }
            set
            {
                if (value == null)
                    return;

                _newProductComment = value;
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Arguments go through the property setters, so any null string argument leaves that field
        /// at its empty default.
        /// </summary>
        public EditingProductHistory(
            string oldProductName,
            string oldProductCode,
            bool oldProductStatus,
            string oldProductComment,
            string newProductName,
            string newProductCode,
            bool newProductStatus,
            string newProductComment)
        {
            OldProductName = oldProductName;
            OldProductCode = oldProductCode;
            OldProductStatus = oldProductStatus;
            OldProductComment = oldProductComment;
            NewProductName = newProductName;
            NewProductCode = newProductCode;
            NewProductStatus = newProductStatus;
            NewProductComment = newProductComment;
        }

        public EditingProductHistory() { }

        #endregion

        public int ActivityId
        {
            get { return (int)Activities.EditProduct; }
        }

        public string Serialize()
        {
            var dcs = new DataContractSerializer(typeof(EditingProductHistory));
            using (var stringWriter = new StringWriter()) {
                using (var writer = new XmlTextWriter(stringWriter)) {
                    dcs.WriteObject(writer, this);
                    // Flushing pushes any buffered XML into the StringWriter so the returned text
                    // is complete.
                    writer.Flush();
                    return stringWriter.ToString();
                }
            }
        }

        public void Deserialize(string innerXml)
        {
            var dcs = new DataContractSerializer(typeof(EditingProductHistory));
            using (XmlReader reader = XmlReader.Create(new StringReader(innerXml))) {
                // Malformed text throws before any member is touched; a null result copies
                // nothing.
                var productHistory = dcs.ReadObject(reader) as EditingProductHistory;

                // Each value is copied through its setter, so a string member absent from the XML,
                // which arrives as null, leaves the current value in place.
                if (productHistory != null) {
                    OldProductName = productHistory.OldProductName;
                    OldProductCode = productHistory.OldProductCode;
                    OldProductStatus = productHistory.OldProductStatus;
                    OldProductComment = productHistory.OldProductComment;
                    NewProductName = productHistory.NewProductName;
                    NewProductCode = productHistory.NewProductCode;
                    NewProductStatus = productHistory.NewProductStatus;
                    NewProductComment = productHistory.NewProductComment;
                }
            }
        }

        public override string ToString()
        {
            string publicHistory = $"Отредактирован продукт {OldProductName}. Обновленные данные:\n";

            // The checks run in a fixed order (name, code, status, comment), which is also the
            // order of the lines in the message. Each string comparison is ordinal.
            if (OldProductName != NewProductName)
                publicHistory += $"Наименование продукта изменилось на: {NewProductName}\n";

            if (OldProductCode != NewProductCode)
                publicHistory += $"Код продукта изменился на: {NewProductCode}\n";

            // A true status is shown as "Активирован" and false as "Деактивирован".
            if (OldProductStatus != NewProductStatus)
                publicHistory += $"Статус продукта изменился на: {(NewProductStatus ? "Активирован" : "Деактивирован")}\n";

            if (OldProductComment != NewProductComment)
                publicHistory += $"Комментарий к продукту изменился на: {NewProductComment}\n";

            // With nothing changed, no line follows the header, so its trailing "Обновленные
            // данные:" and newline are removed, leaving the first sentence and a space.
            if (publicHistory.EndsWith("Обновленные данные:\n")) {
                string end = "Обновленные данные:\n";
                publicHistory = publicHistory.Remove(publicHistory.Length - end.Length, end.Length);
            }

            // Example: code A1 to B2 and comment x to y, with the rest unchanged, gives the
            // header, a code line ending in B2 and a comment line ending in y. The final newline
            // is trimmed so the text ends in y.
            return publicHistory.TrimEnd('\n');
        }
    }
}
