/*
 * Defines serializable records of edit and deactivation actions on clients, devices, firmware,
 * licenses, products and users, each implementing IActivitiesHistory. Each record holds the values
 * it describes and a fixed ActivityId. It also has a Serialize/Deserialize pair that converts it
 * to and from DataContractSerializer XML held in a string. Deserialize fills the instance it is
 * called on rather than returning a new one, so a caller first builds an empty record with the
 * parameterless constructor and then passes it the stored XML. ToString builds the Russian text
 * shown for the record, and the edit records list only the fields whose old and new values differ.
 * Every string and collection property except DeactivatingUserHistory.UserName ignores null
 * assignments, so those properties start non-null and stay that way.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml;
using GALVETIX.SLM.CustomModels.AdditionalModels;
using GALVETIX.SLM.CustomModels.Entities;

namespace GALVETIX.SLM.CustomModels.HystoryModels.LicenseServiceHistory
{
    #region Editing models

    /// <summary>
    /// Сериализуемый класс, для отображения в истории действий (отредактирован клиент).
    /// </summary>
    [DataContract]
    public class EditingClientHistory : IActivitiesHistory
    {
        /// <summary>
        /// Starts as an empty string so the property is non-null even on a record built with the
        /// parameterless constructor and never given a value.
        /// </summary>
        private string _oldClientName = string.Empty;

        /// <summary>
        /// DataContractSerializer reads and writes this member through the property, so the null
        /// guard in the setter also runs when XML is read.
        /// </summary>
        [DataMember]
        public string OldClientName
        {
            get { return _oldClientName; }
            // A null is dropped rather than stored, and the field keeps whatever it held before.
            // For example, new EditingClientHistory(null, "B", "", "") leaves OldClientName as an
            // empty string. The same guard recurs on the other string and collection properties in
            // this file.
            set
            {
                if (value == null)
                    return;
                _oldClientName = value;
            }
        }

        private string _newClientName = string.Empty;

        [DataMember]
        public string NewClientName
        {
            get { return _newClientName; }
            set
            {
                if (value == null)
                    return;
                _newClientName = value;
            }
        }

        private string _oldClientComment = string.Empty;

        [DataMember]
        public string OldClientComment
        {
            get { return _oldClientComment; }
            set
            {
                if (value == null)
                    return;
                _oldClientComment = value;
            }
        }

        private string _newClientComment = string.Empty;

        [DataMember]
        public string NewClientComment
        {
            get { return _newClientComment; }
            set
            {
                if (value == null)
                    return;
                _newClientComment = value;
            }
        }

        /// <summary>
        /// Assigns through the properties, not the backing fields, so null arguments hit the setter
        /// guards and the empty-string defaults stay in place.
        /// </summary>
        public EditingClientHistory(string oldClientName, string newClientName, string oldClientComment, string newClientComment)
        {
            OldClientName = oldClientName;
            NewClientName = newClientName;
            OldClientComment = oldClientComment;
            NewClientComment = newClientComment;
        }

        /// <summary>
        /// Gives an empty record with all four strings empty, ready for Deserialize to fill.
        /// </summary>
        public EditingClientHistory()
        {
        }

        /// <summary>
        /// Fixed identifier for this kind of record. Each class in this file returns a different
        /// constant, so changing one must not make it equal another class's value.
        /// </summary>
        public int ActivityId
        {
            get { return 2; }
        }

        public string Serialize()
        {
            // A new serializer is built on every call, and the XML goes to an in-memory
            // StringWriter through an XmlTextWriter, so nothing touches disk.
            var serializer = new DataContractSerializer(typeof(EditingClientHistory));
            string innerXml;
            using (var textWriter = new StringWriter())
            {
                using (var xmlTextWriter = new XmlTextWriter(textWriter))
                {
                    serializer.WriteObject(xmlTextWriter, this);
                    // Flush moves any output still buffered in the XmlTextWriter into the
                    // StringWriter. Reading textWriter before this point could return incomplete
                    // XML.
                    xmlTextWriter.Flush();
                    // The string is taken inside the inner using block, after the flush and while
                    // both writers are still open.
                    innerXml = textWriter.ToString();
                }
            }

            return innerXml;
        }

        /// <summary>
        /// Reads the XML into a temporary instance and copies its values onto this one, so the
        /// caller keeps using its own reference. The XML root must match this class's data
        /// contract, otherwise ReadObject throws a SerializationException instead of returning a
        /// value.
        /// </summary>
        public void Deserialize(string innerXml)
        {
            var serializer = new DataContractSerializer(typeof(EditingClientHistory));
            using (var reader = XmlReader.Create(new StringReader(innerXml)))
            {
                // DataContractSerializer creates db without running constructors or field
                // initializers. A member missing from the XML therefore leaves db's backing field
                // null rather than empty.
                var db = serializer.ReadObject(reader) as EditingClientHistory;
                // If the cast yields null, nothing is copied and this instance keeps all its
                // current values.
                if (db != null)
                {
                    // Copying through the setters means any null from db is ignored and this
                    // instance keeps its own value. For example, XML with no NewClientComment
                    // element leaves NewClientComment unchanged here.
                    OldClientName = db.OldClientName;
                    NewClientName = db.NewClientName;
                    OldClientComment = db.OldClientComment;
                    NewClientComment = db.NewClientComment;
                }
            }
        }

        /// <summary>
        /// Builds a header that names the client by its old name, then appends one line per changed
        /// field. Strings are compared by value, so a case-only change like "a" to "A" counts as a
        /// change.
        /// </summary>
        public override string ToString()
        {
            string front = string.Format("Отредактирован клиент {0}. Обновленные данные:\n", OldClientName);
            // Only the new name is printed, because the old one already appears in the header.
            if (OldClientName != NewClientName)
            {
                front += string.Format("Имя клиента изменилось на: {0}\n", NewClientName);
            }
            // Only the new comment is printed. If it is empty, the line ends right after the
            // colon.
            if (OldClientComment != NewClientComment)
            {
                front += string.Format("Комментарий изменился на: {0}\n", NewClientComment);
            }

            // When nothing changed, the header still ends with its "Обновленные данные:" suffix
            // and that suffix is cut off. For example, names both "A" and equal comments give
            // "Отредактирован клиент A. " with its trailing space kept, since TrimEnd removes only
            // newlines.
            if (front.EndsWith("Обновленные данные:\n"))
            {
                var comment = "Обновленные данные:\n";
                // Removes exactly the suffix's length from the end; the EndsWith check guarantees
                // the string is long enough. The following TrimEnd then strips every trailing
                // newline, including any that the new comment text itself ended with.
                front = front.Remove(front.Length - comment.Length, comment.Length);
            }
            //удаление последнего переноса строки
            return (front.TrimEnd('\n'));
        }
    }

    /// <summary>
    /// Сериализуемый класс, для отображения в истории действий (отредактировано устройство).
    /// </summary>
    [DataContract]
    public class EditingDeviceHistory : IActivitiesHistory
    {
        /// <summary>
        /// Ints and bools have no guard and cannot be null. Deserialize copies them
        /// unconditionally, so an element missing from the XML resets them to 0 or false.
        /// </summary>
        [DataMember]
        public int OldDeviceUniqueId { get; set; }

        [DataMember]
        public int NewDeviceUniqueId { get; set; }

        /// <summary>
        /// Like every string field in this record, this starts empty so ToString's != comparisons
        /// and string.Format never receive null from this side.
        /// </summary>
        private string _oldDeviceName = string.Empty;

        [DataMember]
        public string OldDeviceName
        {
            get { return _oldDeviceName; }
            set
            {
                if (value == null)
                    return;
                _oldDeviceName = value;
            }
        }

        private string _newDeviceName = string.Empty;

        [DataMember]
        public string NewDeviceName
        {
            get { return _newDeviceName; }
            set
            {
                if (value == null)
                    return;
                _newDeviceName = value;
            }
        }

        private string _oldDeviceCode = string.Empty;

        [DataMember]
        public string OldDeviceCode
        {
            get { return _oldDeviceCode; }
            set
            {
                if (value == null)
                    return;
                _oldDeviceCode = value;
            }
        }

        private string _newDeviceCode = string.Empty;

        [DataMember]
        public string NewDeviceCode
        {
            get { return _newDeviceCode; }
            set
            {
                if (value == null)
                    return;
                _newDeviceCode = value;
            }
        }

        [DataMember]
        public bool OldDeviceStatus { get; set; }

        [DataMember]
        public bool NewDeviceStatus { get; set; }

        private string _oldDeviceDescription = string.Empty;

        [DataMember]
        public string OldDeviceDescription
        {
            get { return _oldDeviceDescription; }
            set
            {
                if (value == null)
                    return;
                _oldDeviceDescription = value;
            }
        }

        private string _newDeviceDescription = string.Empty;

        [DataMember]
        public string NewDeviceDescription
        {
            get { return _newDeviceDescription; }
            set
            {
                if (value == null)
                    return;
                _newDeviceDescription = value;
            }
        }

        /// <summary>
        /// Starts as a new DeviceConnectionTypes so ToString can call Equals and enumerate it
        /// without a null check.
        /// </summary>
        private DeviceConnectionTypes _oldDeviceConnectionTypes = new DeviceConnectionTypes();

        [DataMember]
        public DeviceConnectionTypes OldDeviceConnectionTypes
        {
            get { return _oldDeviceConnectionTypes; }
            set
            {
                if (value == null)
                    return;
                _oldDeviceConnectionTypes = value;
            }
        }

        /// <summary>
        /// Enumerated by ToString when it differs from the old value, so it must stay non-null; the
        /// setter guard keeps it that way.
        /// </summary>
        private DeviceConnectionTypes _newDeviceConnectionTypes = new DeviceConnectionTypes();

        [DataMember]
        public DeviceConnectionTypes NewDeviceConnectionTypes
        {
            get { return _newDeviceConnectionTypes; }
            set
            {
                if (value == null)
                    return;
                _newDeviceConnectionTypes = value;
            }
        }

        /// <summary>
        /// Starts as an empty list so the Select calls in ToString never run on null.
        /// </summary>
        private List<Firmware> _oldDeviceFirmwares = new List<Firmware>();

        [DataMember]
        public List<Firmware> OldDeviceFirmwares
        {
            get { return _oldDeviceFirmwares; }
            set
            {
                if (value == null)
                    return;
                // The list reference is stored as given, not copied. Later changes to the caller's
                // list therefore show up in this record, in ToString and in the next Serialize.
                _oldDeviceFirmwares = value;
            }
        }

        private List<Firmware> _newDeviceFirmwares = new List<Firmware>();

        [DataMember]
        public List<Firmware> NewDeviceFirmwares
        {
            get { return _newDeviceFirmwares; }
            set
            {
                if (value == null)
                    return;
                _newDeviceFirmwares = value;
            }
        }

        /// <summary>
        /// Sets all fourteen values through their properties. Null strings, connection types or
        /// lists are dropped by the setters, and the non-null defaults remain.
        /// </summary>
        public EditingDeviceHistory(int oldDeviceUniqueId, int newDeviceUniqueId, string oldDeviceName, string newDeviceName, string oldDeviceCode,
            string newDeviceCode, bool oldDeviceStatus, bool newDeviceStatus, string oldDeviceDescription, string newDeviceDescription,
            DeviceConnectionTypes oldDeviceConnectionTypes, DeviceConnectionTypes newDeviceConnectionTypes,
            List<Firmware> oldDeviceFirmwares, List<Firmware> newDeviceFirmwares)
        {
            OldDeviceUniqueId = oldDeviceUniqueId;
            NewDeviceUniqueId = newDeviceUniqueId;
            OldDeviceName = oldDeviceName;
            NewDeviceName = newDeviceName;
            OldDeviceCode = oldDeviceCode;
            NewDeviceCode = newDeviceCode;
            OldDeviceStatus = oldDeviceStatus;
            NewDeviceStatus = newDeviceStatus;
            OldDeviceDescription = oldDeviceDescription;
            NewDeviceDescription = newDeviceDescription;
            OldDeviceConnectionTypes = oldDeviceConnectionTypes;
            NewDeviceConnectionTypes = newDeviceConnectionTypes;
            OldDeviceFirmwares = oldDeviceFirmwares;
            NewDeviceFirmwares = newDeviceFirmwares;
        }

        public EditingDeviceHistory()
        {
        }

        /// <summary>
        /// Constant that must stay different from the other classes' ActivityId values in this
        /// file.
        /// </summary>
        public int ActivityId
        {
            get { return 6; }
        }

        /// <summary>
        /// Same write path as EditingClientHistory.Serialize. The nested DeviceConnectionTypes and
        /// Firmware values are written into this record's XML, so DataContractSerializer must be
        /// able to handle those types or WriteObject throws.
        /// </summary>
        public string Serialize()
        {
            var serializer = new DataContractSerializer(typeof(EditingDeviceHistory));
            string innerXml;
            using (var textWriter = new StringWriter())
            {
                using (var xmlTextWriter = new XmlTextWriter(textWriter))
                {
                    serializer.WriteObject(xmlTextWriter, this);
                    xmlTextWriter.Flush();
                    innerXml = textWriter.ToString();
                }
            }

            return innerXml;
        }

        /// <summary>
        /// Rebuilds the record from XML and copies it onto this instance. Value members and
        /// reference members behave differently when data is missing, as described below.
        /// </summary>
        public void Deserialize(string innerXml)
        {
            var serializer = new DataContractSerializer(typeof(EditingDeviceHistory));
            using (var reader = XmlReader.Create(new StringReader(innerXml)))
            {
                var db = serializer.ReadObject(reader) as EditingDeviceHistory;
                if (db != null)
                {
                    // The ints and bools here are copied unconditionally. The strings, connection
                    // types and lists below pass through guarded setters, so a null from the XML
                    // leaves this instance's value in place.
                    OldDeviceUniqueId = db.OldDeviceUniqueId;
                    NewDeviceUniqueId = db.NewDeviceUniqueId;
                    OldDeviceName = db.OldDeviceName;
                    NewDeviceName = db.NewDeviceName;
                    OldDeviceCode = db.OldDeviceCode;
                    NewDeviceCode = db.NewDeviceCode;
                    OldDeviceStatus = db.OldDeviceStatus;
                    NewDeviceStatus = db.NewDeviceStatus;
                    OldDeviceDescription = db.OldDeviceDescription;
                    NewDeviceDescription = db.NewDeviceDescription;
                    OldDeviceConnectionTypes = db.OldDeviceConnectionTypes;
                    NewDeviceConnectionTypes = db.NewDeviceConnectionTypes;
                    OldDeviceFirmwares = db.OldDeviceFirmwares;
                    NewDeviceFirmwares = db.NewDeviceFirmwares;
                }
            }
        }

        /// <summary>
        /// Builds a header with the old device name, then appends one line per changed field in a
        /// fixed order: unique id, name, code, status, description, connection types, firmwares.
        /// </summary>
        public override string ToString()
        {
            string front = string.Format("Отредактировано устройство {0}. Обновленные данные:\n", OldDeviceName);
            // The int is formatted with the current culture's default number format.
            if (OldDeviceUniqueId != NewDeviceUniqueId)
            {
                front += string.Format("Уникальный код устройства изменился на: {0}\n", NewDeviceUniqueId);
            }
            if (OldDeviceName != NewDeviceName)
            {
                front += string.Format("Имя устройства изменилось на: {0}\n", NewDeviceName);
            }
            if (OldDeviceCode != NewDeviceCode)
            {
                front += string.Format("Бухгалтерский код устройства изменился на: {0}\n", NewDeviceCode);
            }
            // string.Format writes the bool as True or False, not as translated text.
            if (OldDeviceStatus != NewDeviceStatus)
            {
                front += string.Format("Статус устройства изменился на: {0}\n", NewDeviceStatus);
            }
            if (OldDeviceDescription != NewDeviceDescription)
            {
                front += string.Format("Описание устройства изменилось на: {0}\n", NewDeviceDescription);
            }

            // Change detection here depends on DeviceConnectionTypes.Equals. When it reports a
            // difference, every new entry is listed on its own line using that entry's ToString,
            // not only the entries that were added.
            if (!OldDeviceConnectionTypes.Equals(NewDeviceConnectionTypes))
            {
                front += "Тип соединения с устройством изменился на:\n";
                foreach (var ct in NewDeviceConnectionTypes)
                {
                    front += ct + "\n";
                }
            }

            // Firmwares are compared by FirmwareName only and in list order, so changes to other
            // Firmware members are not reported. The same names in a different order count as a
            // change: old ["1.0","2.0"] and new ["2.0","1.0"] add the heading followed by 2.0 and
            // 1.0.
            if (!OldDeviceFirmwares.Select(fw => fw.FirmwareName)
                    .SequenceEqual(NewDeviceFirmwares.Select(fw => fw.FirmwareName)))
            {
                // If the new list is empty, only this heading is added. After the final TrimEnd
                // the text then ends in a colon with no firmware names.
                front += "Список прошивок устройства изменился на:\n";
                foreach (var fw in NewDeviceFirmwares)
                {
                    front += fw.FirmwareName + "\n";
                }
            }

            // The suffix is still at the end when no branch above appended anything. It is then
            // removed, as in EditingClientHistory.ToString, and the remaining trailing newlines
            // are trimmed.
            if (front.EndsWith("Обновленные данные:\n"))
            {
                var comment = "Обновленные данные:\n";
                front = front.Remove(front.Length - comment.Length, comment.Length);
            }
            //удаление последнего переноса строки
            return (front.TrimEnd('\n'));
        }
    }

    /// <summary>
    /// Сериализуемый класс, для отображения в истории действий (отредактирована прошивка).
    /// </summary>
    [DataContract]
    public class EditingFirmwareHistory : IActivitiesHistory
    {
        /// <summary>
        /// Holds the firmware's old name. ToString prints it after a number sign, as the firmware's
        /// number.
        /// </summary>
        private string _oldFirmwareName = string.Empty;

        [DataMember]
        public string OldFirmwareName
        {
            get { return _oldFirmwareName; }
            set
            {
                if (value == null)
                    return;
                _oldFirmwareName = value;
            }
        }

        private string _newFirmwareName = string.Empty;

        [DataMember]
        public string NewFirmwareName
        {
            get { return _newFirmwareName; }
            set
            {
                if (value == null)
                    return;
                _newFirmwareName = value;
            }
        }

        private string _oldFirmwareComment = string.Empty;

        [DataMember]
        public string OldFirmwareComment
        {
            get { return _oldFirmwareComment; }
            set
            {
                if (value == null)
                    return;
                _oldFirmwareComment = value;
            }
        }

        private string _newFirmwareComment = string.Empty;

        [DataMember]
        public string NewFirmwareComment
        {
            get { return _newFirmwareComment; }
            set
            {
                if (value == null)
                    return;
                _newFirmwareComment = value;
            }
        }

        /// <summary>
        /// Values go through the setters, so nulls keep the empty-string defaults.
        /// </summary>
        public EditingFirmwareHistory(string oldFirmwareName, string newFirmwareName, string oldFirmwareComment, string newFirmwareComment)
        {
            OldFirmwareName = oldFirmwareName;
            NewFirmwareName = newFirmwareName;
            OldFirmwareComment = oldFirmwareComment;
            NewFirmwareComment = newFirmwareComment;
        }

        public EditingFirmwareHistory()
        {
        }

        /// <summary>
        /// Constant that must stay different from the other classes' ActivityId values in this
        /// file.
        /// </summary>
        public int ActivityId
        {
            get { return 10; }
        }

        /// <summary>
        /// Same StringWriter and XmlTextWriter path as the other records. The flush before reading
        /// the string is required for the same reason.
        /// </summary>
        public string Serialize()
        {
            var serializer = new DataContractSerializer(typeof(EditingFirmwareHistory));
            string innerXml;
            using (var textWriter = new StringWriter())
            {
                using (var xmlTextWriter = new XmlTextWriter(textWriter))
                {
                    serializer.WriteObject(xmlTextWriter, this);
                    xmlTextWriter.Flush();
                    innerXml = textWriter.ToString();
                }
            }

            return innerXml;
        }

        /// <summary>
        /// All four members are strings with null guards, so any null coming from the XML is
        /// skipped and this instance keeps its value.
        /// </summary>
        public void Deserialize(string innerXml)
        {
            var serializer = new DataContractSerializer(typeof(EditingFirmwareHistory));
            using (var reader = XmlReader.Create(new StringReader(innerXml)))
            {
                var db = serializer.ReadObject(reader) as EditingFirmwareHistory;
                if (db != null)
                {
                    OldFirmwareName = db.OldFirmwareName;
                    NewFirmwareName = db.NewFirmwareName;
                    OldFirmwareComment = db.OldFirmwareComment;
                    NewFirmwareComment = db.NewFirmwareComment;
                }
            }
        }

        /// <summary>
        /// Uses the same header-plus-changes scheme as the other edit records. For example, old and
        /// new name both "5" with only the comment changed gives the header line, then the comment
        /// line, with the final newline trimmed.
        /// </summary>
        public override string ToString()
        {
            string front = string.Format("Отредактирована прошивка №{0}. Обновленные данные:\n", OldFirmwareName);
            // A changed name is reported as a changed number, matching how the header presents it.
            if (OldFirmwareName != NewFirmwareName)
            {
                front += string.Format("Номер прошивки изменился на: {0}\n", NewFirmwareName);
            }
            if (OldFirmwareComment != NewFirmwareComment)
            {
                front += string.Format("Комментарий изменился на: {0}\n", NewFirmwareComment);
            }

            // With no changes, only the header sentence is left, ending in a period and a space.
            if (front.EndsWith("Обновленные данные:\n"))
            {
                var comment = "Обновленные данные:\n";
                // The EndsWith check above guarantees the length subtraction stays inside the
                // string.
                front = front.Remove(front.Length - comment.Length, comment.Length);
            }
            //удаление последнего переноса строки
            return (front.TrimEnd('\n'));
        }
    }

    #endregion

    #region Deactivating models

    /// <summary>
    /// Сериализуемый класс, для отображения в истории действий (деактивирован клиент).
    /// </summary>
    [DataContract]
    public class DeactivatingClientHistory : IActivitiesHistory
    {
        /// <summary>
        /// Starts empty, so a record built with the parameterless constructor formats as a sentence
        /// with nothing in the name slot.
        /// </summary>
        private string _clientName = string.Empty;

        [DataMember]
        public string ClientName
        {
            get { return _clientName; }
            set
            {
                if (value == null)
                    return;
                _clientName = value;
            }
        }

        /// <summary>
        /// A null name is dropped by the setter and the empty default remains.
        /// </summary>
        public DeactivatingClientHistory(string clientName)
        {
            ClientName = clientName;
        }

        public DeactivatingClientHistory()
        {
        }

        /// <summary>
        /// Constant that must stay different from the other classes' ActivityId values in this
        /// file.
        /// </summary>
        public int ActivityId
        {
            get { return 4; }
        }

        /// <summary>
        /// Writes only ClientName through the shared XmlTextWriter and StringWriter pattern,
        /// flushing before the string is read.
        /// </summary>
        public string Serialize()
        {
            var serializer = new DataContractSerializer(typeof(DeactivatingClientHistory));
            string innerXml;
            using (var textWriter = new StringWriter())
            {
                using (var xmlTextWriter = new XmlTextWriter(textWriter))
                {
                    serializer.WriteObject(xmlTextWriter, this);
                    xmlTextWriter.Flush();
                    innerXml = textWriter.ToString();
                }
            }

            return innerXml;
        }

        /// <summary>
        /// The XML root must match this class's contract or ReadObject throws. A null ClientName
        /// from the XML is skipped by the setter.
        /// </summary>
        public void Deserialize(string innerXml)
        {
            var serializer = new DataContractSerializer(typeof(DeactivatingClientHistory));
            using (var reader = XmlReader.Create(new StringReader(innerXml)))
            {
                var db = serializer.ReadObject(reader) as DeactivatingClientHistory;
                if (db != null)
                {
                    ClientName = db.ClientName;
                }
            }
        }

        /// <summary>
        /// Produces a single sentence, with no comparison and no trimming, unlike the edit records.
        /// </summary>
        public override string ToString()
        {
            return string.Format("Клиент {0} деактивирован.", ClientName);
        }
    }

    /// <summary>
    /// Сериализуемый класс, для отображения в истории действий (деактивировано устройство).
    /// </summary>
    [DataContract]
    public class DeactivatingDeviceHistory : IActivitiesHistory
    {
        /// <summary>
        /// Starts empty so ToString never formats a null.
        /// </summary>
        private string _deviceName = string.Empty;

        [DataMember]
        public string DeviceName
        {
            get { return _deviceName; }
            set
            {
                if (value == null)
                    return;
                _deviceName = value;
            }
        }

        /// <summary>
        /// A null name is dropped by the setter and the empty default remains.
        /// </summary>
        public DeactivatingDeviceHistory(string deviceName)
        {
            DeviceName = deviceName;
        }

        public DeactivatingDeviceHistory()
        {
        }

        /// <summary>
        /// Constant that must stay different from the other classes' ActivityId values in this
        /// file.
        /// </summary>
        public int ActivityId
        {
            get { return 8; }
        }

        /// <summary>
        /// Same serialization path as the other records; the flush must come before textWriter is
        /// read.
        /// </summary>
        public string Serialize()
        {
            var serializer = new DataContractSerializer(typeof(DeactivatingDeviceHistory));
            string innerXml;
            using (var textWriter = new StringWriter())
            {
                using (var xmlTextWriter = new XmlTextWriter(textWriter))
                {
                    serializer.WriteObject(xmlTextWriter, this);
                    xmlTextWriter.Flush();
                    innerXml = textWriter.ToString();
                }
            }

            return innerXml;
        }

        /// <summary>
        /// Reads into a temporary instance, then copies DeviceName through the guarded setter, so a
        /// null from the XML leaves this record's name unchanged.
        /// </summary>
        public void Deserialize(string innerXml)
        {
            var serializer = new DataContractSerializer(typeof(DeactivatingDeviceHistory));
            using (var reader = XmlReader.Create(new StringReader(innerXml)))
            {
                var db = serializer.ReadObject(reader) as DeactivatingDeviceHistory;
                if (db != null)
                {
                    DeviceName = db.DeviceName;
                }
            }
        }

        /// <summary>
        /// Single sentence with the device name inserted. An unset name leaves an empty slot.
        /// </summary>
        public override string ToString()
        {
            return string.Format("Устройство {0} деактивировано.", DeviceName);
        }
    }

    /// <summary>
    /// Сериализуемый класс, для отображения в истории действий (деактивирована лицензия на продукт).
    /// </summary>
    [DataContract]
    public class DeactivatingLicenseHistory : IActivitiesHistory
    {
        /// <summary>
        /// Starts empty; only this string member is guarded, because LicenseKey is a value type.
        /// </summary>
        private string _licenseOwner = string.Empty;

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

        /// <summary>
        /// Guid is a value type with no guard. Deserialize copies it unconditionally.
        /// </summary>
        [DataMember]
        public Guid LicenseKey { get; set; }

        /// <summary>
        /// The owner goes through the null guard; the key is stored as given.
        /// </summary>
        public DeactivatingLicenseHistory(string licenseOwner, Guid licenseKey)
        {
            LicenseOwner = licenseOwner;
            LicenseKey = licenseKey;
        }

        public DeactivatingLicenseHistory()
        {
        }

        /// <summary>
        /// Constant that must stay different from the other classes' ActivityId values in this
        /// file.
        /// </summary>
        public int ActivityId
        {
            get { return 15; }
        }

        /// <summary>
        /// Writes both members through the shared writer pattern. The Guid is written in its
        /// standard XML form by the serializer.
        /// </summary>
        public string Serialize()
        {
            var serializer = new DataContractSerializer(typeof(DeactivatingLicenseHistory));
            string innerXml;
            using (var textWriter = new StringWriter())
            {
                using (var xmlTextWriter = new XmlTextWriter(textWriter))
                {
                    serializer.WriteObject(xmlTextWriter, this);
                    xmlTextWriter.Flush();
                    innerXml = textWriter.ToString();
                }
            }

            return innerXml;
        }

        /// <summary>
        /// LicenseOwner is guarded against null from the XML, while LicenseKey always takes the
        /// deserialized value.
        /// </summary>
        public void Deserialize(string innerXml)
        {
            var serializer = new DataContractSerializer(typeof(DeactivatingLicenseHistory));
            using (var reader = XmlReader.Create(new StringReader(innerXml)))
            {
                var db = serializer.ReadObject(reader) as DeactivatingLicenseHistory;
                if (db != null)
                {
                    LicenseOwner = db.LicenseOwner;
                    LicenseKey = db.LicenseKey;
                }
            }
        }

        /// <summary>
        /// The key is formatted with Guid's default ToString, which gives 32 hex digits in
        /// hyphen-separated groups. The owner follows in parentheses.
        /// </summary>
        public override string ToString()
        {
            return string.Format("Лицензионный ключ {0} деактивирован (владелец лицензии {1}).", LicenseKey,
                LicenseOwner);
        }
    }

    /// <summary>
    /// Сериализуемый класс, для отображения в истории действий (продукт деактивирован).
    /// </summary>
    [DataContract]
    public class DeactivatingProductHistory : IActivitiesHistory
    {
        /// <summary>
        /// Value member with no guard; Deserialize overwrites it unconditionally.
        /// </summary>
        [DataMember]
        public int ProductUniqueId { get; set; }

        private string _productName = string.Empty;

        [DataMember]
        public string ProductName
        {
            get { return _productName; }
            set
            {
                if (value == null)
                    return;
                _productName = value;
            }
        }

        private string _productCode = string.Empty;

        [DataMember]
        public string ProductCode
        {
            get { return _productCode; }
            set
            {
                if (value == null)
                    return;
                _productCode = value;
            }
        }

        /// <summary>
        /// The id is stored directly, and the name and code pass through the null guards.
        /// </summary>
        public DeactivatingProductHistory(int productUniqueId, string productName, string productCode)
        {
            ProductUniqueId = productUniqueId;
            ProductName = productName;
            ProductCode = productCode;
        }

        public DeactivatingProductHistory()
        {
        }

        /// <summary>
        /// Constant that must stay different from the other classes' ActivityId values in this
        /// file.
        /// </summary>
        public int ActivityId
        {
            get { return 23; }
        }

        /// <summary>
        /// Same serialization path as the other records, producing XML with all three members.
        /// </summary>
        public string Serialize()
        {
            var serializer = new DataContractSerializer(typeof(DeactivatingProductHistory));
            string innerXml;
            using (var textWriter = new StringWriter())
            {
                using (var xmlTextWriter = new XmlTextWriter(textWriter))
                {
                    serializer.WriteObject(xmlTextWriter, this);
                    xmlTextWriter.Flush();
                    innerXml = textWriter.ToString();
                }
            }

            return innerXml;
        }

        /// <summary>
        /// ProductUniqueId is always copied. ProductName and ProductCode keep this instance's
        /// values when the XML yields null.
        /// </summary>
        public void Deserialize(string innerXml)
        {
            var serializer = new DataContractSerializer(typeof(DeactivatingProductHistory));
            using (var reader = XmlReader.Create(new StringReader(innerXml)))
            {
                var db = serializer.ReadObject(reader) as DeactivatingProductHistory;
                if (db != null)
                {
                    ProductUniqueId = db.ProductUniqueId;
                    ProductName = db.ProductName;
                    ProductCode = db.ProductCode;
                }
            }
        }

        /// <summary>
        /// Formats name, then id, then code. The placeholder numbers follow that argument order, so
        /// reordering arguments changes the text.
        /// </summary>
        public override string ToString()
        {
            return string.Format("Продукт {0} деактивирован (уникальный id {1}, бухгалтерский номер {2})", ProductName,
                ProductUniqueId, ProductCode);
        }
    }

    /// <summary>
    /// Сериализуемый класс, для отображения в истории действий (продукт в лицензии деактивирован).
    /// </summary>
    [DataContract]
    public class DeactivatingProductInLicenseHistory : IActivitiesHistory
    {
        /// <summary>
        /// Starts empty so the owner slot in ToString is never null.
        /// </summary>
        private string _licenseOwner = string.Empty;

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

        /// <summary>
        /// Value member with no guard; Deserialize overwrites it unconditionally.
        /// </summary>
        [DataMember]
        public Guid LicenseKey { get; set; }

        private string _productName = string.Empty;

        [DataMember]
        public string ProductName
        {
            get { return _productName; }
            set
            {
                if (value == null)
                    return;
                _productName = value;
            }
        }

        /// <summary>
        /// Strings pass through the null guards, and the key is stored as given.
        /// </summary>
        public DeactivatingProductInLicenseHistory(string licenseOwner, Guid licenseKey, string productName)
        {
            LicenseOwner = licenseOwner;
            LicenseKey = licenseKey;
            ProductName = productName;
        }

        public DeactivatingProductInLicenseHistory()
        {
        }

        /// <summary>
        /// Constant that must stay different from the other classes' ActivityId values in this
        /// file.
        /// </summary>
        public int ActivityId
        {
            get { return 20; }
        }

        /// <summary>
        /// Same serialization path as the other records, writing owner, key and product name.
        /// </summary>
        public string Serialize()
        {
            var serializer = new DataContractSerializer(typeof(DeactivatingProductInLicenseHistory));
            string innerXml;
            using (var textWriter = new StringWriter())
            {
                using (var xmlTextWriter = new XmlTextWriter(textWriter))
                {
                    serializer.WriteObject(xmlTextWriter, this);
                    xmlTextWriter.Flush();
                    innerXml = textWriter.ToString();
                }
            }

            return innerXml;
        }

        /// <summary>
        /// The key is copied unconditionally. The owner and product name are skipped when the XML
        /// yields null for them.
        /// </summary>
        public void Deserialize(string innerXml)
        {
            var serializer = new DataContractSerializer(typeof(DeactivatingProductInLicenseHistory));
            using (var reader = XmlReader.Create(new StringReader(innerXml)))
            {
                var db = serializer.ReadObject(reader) as DeactivatingProductInLicenseHistory;
                if (db != null)
                {
                    LicenseOwner = db.LicenseOwner;
                    LicenseKey = db.LicenseKey;
                    ProductName = db.ProductName;
                }
            }
        }

        /// <summary>
        /// Placeholders follow argument order: product name, owner, then the key in Guid's default
        /// hyphenated form.
        /// </summary>
        public override string ToString()
        {
            return string.Format("Продукт {0} деактивирован в лицензии (владелец {1}, лицензионный ключ {2})",
                ProductName, LicenseOwner, LicenseKey);
        }
    }

    /// <summary>
    /// Сериализуемый класс, для отображения в истории действий (деактивирован пользователь).
    /// </summary>
    [DataContract]
    public class DeactivatingUserHistory : IActivitiesHistory
    {
        /// <summary>
        /// Value member with no guard; Deserialize overwrites it unconditionally.
        /// </summary>
        [DataMember]
        public int UserId { get; set; }

        /// <summary>
        /// Unlike the other string properties in this file, UserName has no null guard and no empty
        /// default. It can be null after the parameterless constructor, a null argument, or
        /// Deserialize.
        /// </summary>
        [DataMember]
        public string UserName { get; set; }

        /// <summary>
        /// Both arguments are stored as given, so a null userName stays null.
        /// </summary>
        public DeactivatingUserHistory(int userId, string userName)
        {
            UserId = userId;
            UserName = userName;
        }

        public DeactivatingUserHistory()
        {
        }

        /// <summary>
        /// Constant that must stay different from the other classes' ActivityId values in this
        /// file.
        /// </summary>
        public int ActivityId
        {
            get { return 31; }
        }

        /// <summary>
        /// Same serialization path as the other records. A null UserName is written as a nil
        /// element.
        /// </summary>
        public string Serialize()
        {
            var serializer = new DataContractSerializer(typeof(DeactivatingUserHistory));
            string innerXml;
            using (var textWriter = new StringWriter())
            {
                using (var xmlTextWriter = new XmlTextWriter(textWriter))
                {
                    serializer.WriteObject(xmlTextWriter, this);
                    xmlTextWriter.Flush();
                    innerXml = textWriter.ToString();
                }
            }

            return innerXml;
        }

        /// <summary>
        /// Both members are copied unconditionally, so XML with no UserName element sets UserName
        /// to null here instead of keeping the previous value.
        /// </summary>
        public void Deserialize(string innerXml)
        {
            var serializer = new DataContractSerializer(typeof(DeactivatingUserHistory));
            using (var reader = XmlReader.Create(new StringReader(innerXml)))
            {
                var db = serializer.ReadObject(reader) as DeactivatingUserHistory;
                if (db != null)
                {
                    UserId = db.UserId;
                    UserName = db.UserName;
                }
            }
        }

        /// <summary>
        /// Only the name is shown; UserId is stored and serialized but not printed.
        /// </summary>
        public override string ToString()
        {
            // string.Format prints a null UserName as nothing, so the sentence still forms without
            // throwing.
            return string.Format("Пользователь {0} деактивирован.", UserName);
        }
    }

    #endregion
}
