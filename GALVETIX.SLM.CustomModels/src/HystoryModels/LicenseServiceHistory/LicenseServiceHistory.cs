/*
 * Holds one history record type for each license-service action: adding a license, a product to a
 * license, firmware, a device, a product or a user, binding firmware to a device, binding a
 * product to device firmware, and a user authorizing. Every class implements IActivitiesHistory in
 * the same way. Serialize writes the instance's DataMember properties as DataContract XML into a
 * string. Deserialize reads such a string into a temporary copy and copies its members onto the
 * current instance, so an empty instance can be filled from stored XML. ActivityId gives a fixed
 * LicenseServiceActivity value per class, and ToString builds a readable Russian summary.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;
using GALVETIX.SLM.CustomModels.AdditionalModels;
using GALVETIX.SLM.CustomModels.Entities;

namespace GALVETIX.SLM.CustomModels.HystoryModels.LicenseServiceHistory
{
    #region Добавление

    /// <summary>
    /// Record of a newly added license: owner name, license key and whether the license is active.
    /// Only the properties marked DataMember go into the XML; the backing fields themselves are not
    /// serialized.
    /// </summary>
    [DataContract]
    public class AddingNewLicenseHistory : IActivitiesHistory
    {
        /// <summary>
        /// Starts as an empty string so a constructed instance never reports a null owner. The
        /// property setter drops null, so this field keeps whatever it held before a null
        /// assignment.
        /// </summary>
        private string _addingLicenseOwner = String.Empty;

        /// <summary>
        /// Assigns through the properties, so a null owner is ignored and the owner stays the empty
        /// string instead of becoming null.
        /// </summary>
        public AddingNewLicenseHistory(string addingLicenseOwner, Guid addingLicenseLicenseKey, bool addingLicenseStatus)
        {
            AddingLicenseOwner = addingLicenseOwner;
            AddingLicenseLicenseKey = addingLicenseLicenseKey;
            AddingLicenseStatus = addingLicenseStatus;
        }

        /// <summary>
        /// Leaves every member at its initial value: the owner is empty, and the key and status
        /// have their type defaults. An instance like this can then be filled by Deserialize.
        /// </summary>
        public AddingNewLicenseHistory()
        {
            
        }

        [DataMember]
        public string AddingLicenseOwner { get { return _addingLicenseOwner; } set { if (value == null) return; _addingLicenseOwner = value; } }
        [DataMember]
        public Guid AddingLicenseLicenseKey { get; set; }
        [DataMember]
        public bool AddingLicenseStatus { get; set; }

        #region Члены IActivitiesHistory

        /// <summary>
        /// Has no setter and no DataMember attribute, so it is never written to or read from the
        /// XML. It depends only on the class, never on instance data.
        /// </summary>
        public int ActivityId { get { return (int)LicenseServiceActivity.AddingNewLicense; } }

        /// <summary>
        /// Writes this instance into an in-memory StringWriter through an XmlTextWriter and returns
        /// the text. No file or stream outside the method is touched.
        /// </summary>
        public string Serialize()
        {
            var serializer = new DataContractSerializer(typeof (AddingNewLicenseHistory));
            using (var stringWriter = new StringWriter())
            using (var xmlTextWriter = new XmlTextWriter(stringWriter))
            {
                // Writes the whole object graph, including every DataMember property, under a root
                // element named after the data contract.
                serializer.WriteObject(xmlTextWriter, this);
                // XmlTextWriter may still hold buffered output at this point. Without this flush,
                // the string read on the next line could be cut off before the closing elements.
                xmlTextWriter.Flush();

                var descriptionXml = stringWriter.ToString();
                return descriptionXml;
            }
        }

        /// <summary>
        /// Round-trip partner of Serialize. A null innerXml makes StringReader throw, and malformed
        /// XML or XML for another contract makes the reader or serializer throw; none of these
        /// exceptions are caught here. In each failure case the current instance is left untouched.
        /// </summary>
        public void Deserialize(string innerXml)
        {
            var serializer = new DataContractSerializer(typeof(AddingNewLicenseHistory));
            using (var xmlReader = XmlReader.Create(new StringReader(innerXml)))
            {
                // The serializer builds a separate object, which then serves only as a source of
                // values to copy onto this instance.
                var history = serializer.ReadObject(xmlReader) as AddingNewLicenseHistory;
                // If nothing of this type was read, the method returns without changing any
                // member.
                if(history == null) return;
                // Goes through the null-ignoring setter. If the read copy holds a null owner, this
                // instance keeps its current owner rather than taking the null.
                AddingLicenseOwner = history.AddingLicenseOwner;
                AddingLicenseLicenseKey = history.AddingLicenseLicenseKey;
                AddingLicenseStatus = history.AddingLicenseStatus;
            }
        }

        #endregion

        /// <summary>
        /// Produces a multi-line description. The line breaks inside the verbatim string are part
        /// of the output, and the boolean status is shown as a word meaning activated or
        /// deactivated rather than True or False.
        /// </summary>
        public override string ToString()
        {
            return String.Format(@"В систему добавлена новая лицензия:
Клиент-владелец лицензии: {0}
Лицензионный ключ: {1}
Статус лицензии: {2}",
                                   AddingLicenseOwner,
                                   AddingLicenseLicenseKey,
                                   AddingLicenseStatus ? "Активирована" : "Деактивирована");
        }
    }


    /// <summary>
    /// Record of a product added to an existing license: the license's owner and key, plus the
    /// product's name, code and the quantity added.
    /// </summary>
    [DataContract]
    public class AddingProductToLicenseHistory : IActivitiesHistory
    {
        private string _licenseOwner = String.Empty;
        private string _addingProductName = String.Empty;
        private string _addingProductCode = String.Empty;

        /// <summary>
        /// The count is stored as given, with no range check, so zero or a negative number is kept
        /// and printed as is. Null strings are dropped by the setters and stay empty.
        /// </summary>
        public AddingProductToLicenseHistory(string licenseOwner, Guid licenseKey,  string addingProductName, string addingProductCode, int addingProductCount)
        {
            LicenseOwner = licenseOwner;
            LicenseKey = licenseKey;
            AddingProductName = addingProductName;
            AddingProductCode = addingProductCode;
            AddingProductCount = addingProductCount;
        }

        public AddingProductToLicenseHistory()
        {
            
        }

        [DataMember]
        public string LicenseOwner { get { return _licenseOwner; } set { if (value == null) return; _licenseOwner = value; } }
        [DataMember]
        public Guid LicenseKey { get; set; }
        [DataMember]
        public string AddingProductName { get { return _addingProductName; } set { if (value == null) return; _addingProductName = value; } }
        [DataMember]
        public string AddingProductCode { get { return _addingProductCode; } set { if (value == null) return; _addingProductCode = value; } }
        /// <summary>
        /// Plain value member with no null guard; an instance that was never assigned a count
        /// reports 0.
        /// </summary>
        [DataMember]
        public int AddingProductCount { get; set; }

        #region Члены IActivitiesHistory

        public int ActivityId { get { return (int)LicenseServiceActivity.AddingProductToLicense; } }

        public string Serialize()
        {
            var serializer = new DataContractSerializer(typeof(AddingProductToLicenseHistory));
            using (var stringWriter = new StringWriter())
            using (var xmlTextWriter = new XmlTextWriter(stringWriter))
            {
                serializer.WriteObject(xmlTextWriter, this);
                xmlTextWriter.Flush();

                var descriptionXml = stringWriter.ToString();
                return descriptionXml;
            }
        }

        /// <summary>
        /// Same read-and-copy pattern as the other records. All five members are copied, and a null
        /// string in the read copy does not overwrite the current value.
        /// </summary>
        public void Deserialize(string innerXml)
        {
            var serializer = new DataContractSerializer(typeof(AddingProductToLicenseHistory));
            using (var xmlReader = XmlReader.Create(new StringReader(innerXml)))
            {
                var history = serializer.ReadObject(xmlReader) as AddingProductToLicenseHistory;
                if(history == null) return;
                LicenseOwner = history.LicenseOwner;
                LicenseKey = history.LicenseKey;
                AddingProductName = history.AddingProductName;
                AddingProductCode = history.AddingProductCode;
                AddingProductCount = history.AddingProductCount;
            }
        }

        #endregion

        /// <summary>
        /// The key comes first in the text even though it is the second field. Format prints the
        /// Guid in its default hyphenated form, e.g. a key fills the {0} slot as 8-4-4-4-12 hex
        /// groups.
        /// </summary>
        public override string ToString()
        {
            return string.Format(@"К лицензии (лицензионный ключ {0}, владелец {1}) добавлен продукт:
Имя продукта: {2}
Бухгалтерский код: {3}
Количество добавленого продукта: {4}", 
                LicenseKey,
                LicenseOwner, 
                AddingProductName,
                AddingProductCode,
                AddingProductCount);
        }
    }


    /// <summary>
    /// Record of newly added firmware: its name (labelled as a firmware number in the text), a
    /// comment, and the products tied to it.
    /// </summary>
    [DataContract]
    public class AddingFirmwareHistory : IActivitiesHistory
    {
        private string _addingFirmwareName = String.Empty;
        private string _addingFirmwareComment = String.Empty;
        /// <summary>
        /// Starts as an empty list so ToString can enumerate it on a fresh instance without a null
        /// check.
        /// </summary>
        private List<Product> _addingFirmwareProducts = new List<Product>();

        public AddingFirmwareHistory(string addingFirmwareName, string addingFirmwareComment, List<Product> addingFirmwareProducts)
        {
            AddingFirmwareName = addingFirmwareName;
            AddingFirmwareComment = addingFirmwareComment;
            // Keeps a reference to the caller's list, not a copy. Items the caller later adds to
            // or removes from that list show up here, in ToString and in the next Serialize.
            AddingFirmwareProducts = addingFirmwareProducts;
        }

        public AddingFirmwareHistory()
        { }

        [DataMember]
        public string AddingFirmwareName { get { return _addingFirmwareName; } set { if (value == null) return; _addingFirmwareName = value; } }
        [DataMember]
        public string AddingFirmwareComment { get { return _addingFirmwareComment; } set { if (value == null) return; _addingFirmwareComment = value; } }
        /// <summary>
        /// Setting null keeps the current list, so the property never returns null on an instance
        /// built by a constructor.
        /// </summary>
        [DataMember]
        public List<Product> AddingFirmwareProducts { get { return _addingFirmwareProducts; } set { if (value == null) return; _addingFirmwareProducts = value; } }
        #region Члены IActivitiesHistory

        public int ActivityId { get { return (int)LicenseServiceActivity.AddingFirmware; } }

        public string Serialize()
        {
            var serializer = new DataContractSerializer(typeof(AddingFirmwareHistory));
            using (var stringWriter = new StringWriter())
            using (var xmlTextWriter = new XmlTextWriter(stringWriter))
            {
                serializer.WriteObject(xmlTextWriter, this);
                xmlTextWriter.Flush();

                var descriptionXml = stringWriter.ToString();
                return descriptionXml;
            }
        }

        public void Deserialize(string innerXml)
        {
            var serializer = new DataContractSerializer(typeof(AddingFirmwareHistory));
            using (var xmlReader = XmlReader.Create(new StringReader(innerXml)))
            {
                var history = serializer.ReadObject(xmlReader) as AddingFirmwareHistory;
                if(history == null) return;
                AddingFirmwareName = history.AddingFirmwareName;
                AddingFirmwareComment = history.AddingFirmwareComment;
                // Takes over the list object produced by the deserializer. A null list in the read
                // copy leaves the current list in place.
                AddingFirmwareProducts = history.AddingFirmwareProducts;
            }
        }

        #endregion

        /// <summary>
        /// Builds the text with ExtensionMethods.Format and an array of delegates, one per
        /// placeholder, in the order {0}, {1}, {2}. Each delegate ignores its argument and reads
        /// this instance's properties.
        /// </summary>
        public override string ToString()
        {
            return
                ExtensionMethods.Format(
                    @"В систему добавлена новая прошивка:
Номер прошивки: {0}
Комментарий: {1}
Продукты, привязанные к прошивке: {2}
",
                    new Func<object, string>[]
                        {
                            o => AddingFirmwareName,
                            o => AddingFirmwareComment,
                            o =>
                                {
                                    // Joins the product names with newlines. For example, names
                                    // "A" and "B" give "A\nB\n", which becomes "A\nB" after the
                                    // trailing newlines are trimmed. An empty list gives "".
                                    var productNames = String.Empty;
                                    foreach (var firmwareProduct in AddingFirmwareProducts)
                                        productNames = productNames + firmwareProduct.ProductName + "\n";
                                    // TrimEnd removes every trailing newline, not just the last
                                    // one. So names "A" and "" give "A\n\n", which trims down to
                                    // "A", and the empty last name leaves no visible trace.
                                    return productNames.TrimEnd('\n');
                                }
                        });
        }
    }


    /// <summary>
    /// Record of a newly added device: numeric id, name, code, active flag, description, the
    /// connection types it supports and its firmware list.
    /// </summary>
    [DataContract]
    public class AddingDeviceHistory : IActivitiesHistory
    {
        private string _addingDeviceName = String.Empty;
        private string _addingDeviceCode = String.Empty;
        private string _addingDeviceDescription = String.Empty;
        /// <summary>
        /// Starts as a fresh DeviceConnectionTypes so that ToString can enumerate it even when no
        /// connection types were supplied.
        /// </summary>
        private DeviceConnectionTypes _addingDeviceConnectionTypes = new DeviceConnectionTypes();
        private List<Firmware> _addingDeviceFirmwares = new List<Firmware>();

        /// <summary>
        /// Stores the connection-type object and the firmware list by reference. Null for either of
        /// them, or for any string, is ignored and keeps the initial empty value.
        /// </summary>
        public AddingDeviceHistory(int addingDeviceUniqueId, string addingDeviceName, string addingDeviceCode, bool addingDeviceStatus, string addingDeviceDescription, DeviceConnectionTypes addingDeviceConnectionTypes, List<Firmware> addingDeviceFirmwares)
        {
            AddingDeviceUniqueId = addingDeviceUniqueId;
            AddingDeviceName = addingDeviceName;
            AddingDeviceCode = addingDeviceCode;
            AddingDeviceStatus = addingDeviceStatus;
            AddingDeviceDescription = addingDeviceDescription;
            AddingDeviceConnectionTypes = addingDeviceConnectionTypes;
            AddingDeviceFirmwares = addingDeviceFirmwares;
        }

        public AddingDeviceHistory() { }

        [DataMember]
        public int AddingDeviceUniqueId { get; set; }
        [DataMember]
        public string AddingDeviceName { get { return _addingDeviceName; } set { if(value == null) return; _addingDeviceName = value; } }
        [DataMember]
        public string AddingDeviceCode { get { return _addingDeviceCode; } set { if(value == null) return; _addingDeviceCode = value; } }
        [DataMember]
        public bool AddingDeviceStatus { get; set; }
        [DataMember]
        public string AddingDeviceDescription { get { return _addingDeviceDescription; } set { if(value == null) return; _addingDeviceDescription = value; } }
        [DataMember]
        public DeviceConnectionTypes AddingDeviceConnectionTypes { get { return _addingDeviceConnectionTypes; } set { if (value == null) return; _addingDeviceConnectionTypes = value; } }
        /// <summary>
        /// Null is ignored here, so the list getter keeps returning the list already held.
        /// </summary>
        [DataMember]
        public List<Firmware> AddingDeviceFirmwares { get { return _addingDeviceFirmwares; } set { if(value == null) return; _addingDeviceFirmwares = value; } }
        #region Члены IActivitiesHistory

        public int ActivityId { get { return (int)LicenseServiceActivity.AddingDevice; } }

        public string Serialize()
        {
            var serializer = new DataContractSerializer(typeof(AddingDeviceHistory));
            using (var stringWriter = new StringWriter())
            using (var xmlTextWriter = new XmlTextWriter(stringWriter))
            {
                serializer.WriteObject(xmlTextWriter, this);
                xmlTextWriter.Flush();

                var descriptionXml = stringWriter.ToString();
                return descriptionXml;
            }
        }

        public void Deserialize(string innerXml)
        {
            var serializer = new DataContractSerializer(typeof(AddingDeviceHistory));
            using (var xmlReader = XmlReader.Create(new StringReader(innerXml)))
            {
                // Deserialization target for all seven members. The two value-type members, id and
                // status, are always overwritten. The string and collection members are
                // overwritten only when the read copy holds a non-null value.
                var history = serializer.ReadObject(xmlReader) as AddingDeviceHistory;
                if(history == null) return;
                AddingDeviceUniqueId = history.AddingDeviceUniqueId;
                AddingDeviceName = history.AddingDeviceName;
                AddingDeviceCode = history.AddingDeviceCode;
                AddingDeviceStatus = history.AddingDeviceStatus;
                AddingDeviceDescription = history.AddingDeviceDescription;
                // Both this member and the firmware list are assigned by reference from the
                // deserialized copy; they are not merged with the current contents.
                AddingDeviceConnectionTypes = history.AddingDeviceConnectionTypes;
                AddingDeviceFirmwares = history.AddingDeviceFirmwares;
            }
        }

        #endregion

        /// <summary>
        /// The connection types ({5}) and firmware names ({6}) each start on their own line, and
        /// each can span several lines when several items are present.
        /// </summary>
        public override string ToString()
        {
            return
                ExtensionMethods.Format(
                    @"В систему добавлено новое устройство:
Уникальное id устроства: {0}
Имя устройства: {1}
Бухгалтерский код: {2}
Статус устройства: {3}
Описание устройства: {4}
Типы соединения с устройством:
{5}
Прошивки, привязанные к устройству:
{6}",
                    new Func<object, string>[]
                        {
                            o => AddingDeviceUniqueId.ToString(),
                            o => AddingDeviceName,
                            o => AddingDeviceCode,
                            o => AddingDeviceStatus ? "Активирован" : "Деактивирован",
                            o => AddingDeviceDescription,
                            o =>
                                {
                                    // Each connection type is converted with its own ToString and
                                    // followed by a newline. Trailing newlines are then trimmed,
                                    // so a device with no connection types leaves the {5} line
                                    // empty.
                                    var connectionTypes = String.Empty;
                                    foreach (var connectionType in AddingDeviceConnectionTypes)
                                        connectionTypes = connectionTypes + connectionType + "\n";
                                    return connectionTypes.TrimEnd('\n');
                                },
                            o =>
                                {
                                    // Uses the FirmwareName of each entry, in list order, joined
                                    // with newlines as in the connection-type block above.
                                    var firmwareNames = String.Empty;
                                    foreach (var firmware in AddingDeviceFirmwares)
                                        firmwareNames = firmwareNames + firmware.FirmwareName + "\n";
                                    return firmwareNames.TrimEnd('\n');
                                }
                        });
        }
    }

    /// <summary>
    /// Record of a firmware being bound to a device, identified only by the firmware name and
    /// device name as text.
    /// </summary>
    [DataContract]
    public class BindingFirmwareToDeviceHistory : IActivitiesHistory
    {
        private string _bindingFirmwareName = String.Empty;
        private string _deviceName = String.Empty;

        /// <summary>
        /// Null names are ignored by the setters, so the matching part of the message stays empty
        /// rather than printing nothing from a null.
        /// </summary>
        public BindingFirmwareToDeviceHistory(string bindingFirmwareName, string deviceName)
        {
            BindingFirmwareName = bindingFirmwareName;
            DeviceName = deviceName;
        }

        public BindingFirmwareToDeviceHistory() { }

        [DataMember]
        public string BindingFirmwareName { get { return _bindingFirmwareName; } set { if(value == null) return; _bindingFirmwareName = value; }}
        [DataMember]
        public string DeviceName { get { return _deviceName; } set { if (value == null) return; _deviceName = value; } }

        #region Члены IActivitiesHistory

        public int ActivityId { get { return (int)LicenseServiceActivity.BindingFirmwareToDevice; } }

        public string Serialize()
        {
            var serializer = new DataContractSerializer(typeof (BindingFirmwareToDeviceHistory));
            using (var stringWriter = new StringWriter())
            using (var xmlTextWriter = new XmlTextWriter(stringWriter))
            {
                serializer.WriteObject(xmlTextWriter, this);
                xmlTextWriter.Flush();

                var descriptionXml = stringWriter.ToString();
                return descriptionXml;
            }
        }

        /// <summary>
        /// Copies both names from the read copy; a null name there leaves the current value in
        /// place.
        /// </summary>
        public void Deserialize(string innerXml)
        {
            var serializer = new DataContractSerializer(typeof(BindingFirmwareToDeviceHistory));
            using (var xmlReader = XmlReader.Create(new StringReader(innerXml)))
            {
                var history = serializer.ReadObject(xmlReader) as BindingFirmwareToDeviceHistory;
                if (history == null) return;
                BindingFirmwareName = history.BindingFirmwareName;
                DeviceName = history.DeviceName;
            }
        }

        #endregion

        /// <summary>
        /// Produces a single-line message, with the firmware name placed after the number sign in
        /// the template.
        /// </summary>
        public override string ToString()
        {
            return String.Format("Прошивка №{0} привязана к устройству {1}",
                                 BindingFirmwareName,
                                 DeviceName);
        }
    }


    /// <summary>
    /// Record of a newly added product: numeric id, name, code, active flag and comment.
    /// </summary>
    [DataContract]
    public class AddingProductHistory : IActivitiesHistory
    {
        private string _addingProductName = String.Empty;
        private string _addingProductCode = String.Empty;
        private string _addingProductComment = String.Empty;

        /// <summary>
        /// The id is stored as given, with no check for duplicates or range. Null strings are
        /// ignored and stay empty.
        /// </summary>
        public AddingProductHistory(int addingProductUniqueId, string addingProductName, string addingProductCode,
                                    bool addingProductStatus, string addingProductComment)
        {
            AddingProductUniqueId = addingProductUniqueId;
            AddingProductName = addingProductName;
            AddingProductCode = addingProductCode;
            AddingProductStatus = addingProductStatus;
            AddingProductComment = addingProductComment;
        }

        public AddingProductHistory() { }

        [DataMember]
        public int AddingProductUniqueId { get; set; }
        [DataMember]
        public string AddingProductName { get { return _addingProductName; } set { if (value == null) return; _addingProductName = value; } }
        [DataMember]
        public string AddingProductCode { get { return _addingProductCode; } set { if (value == null) return; _addingProductCode = value; } }
        [DataMember]
        public bool AddingProductStatus { get; set; }
        [DataMember]
        public string AddingProductComment { get { return _addingProductComment; } set { if (value == null) return; _addingProductComment = value; } }
        #region Члены IActivitiesHistory

        public int ActivityId { get { return (int) LicenseServiceActivity.AddingProduct; } }

        public string Serialize()
        {
            var serializer = new DataContractSerializer(typeof(AddingProductHistory));
            using (var stringWriter = new StringWriter())
            using (var xmlTextWriter = new XmlTextWriter(stringWriter))
            {
                serializer.WriteObject(xmlTextWriter, this);
                xmlTextWriter.Flush();

                var descriptionXml = stringWriter.ToString();
                return descriptionXml;
            }
        }

        /// <summary>
        /// Overwrites the id and status unconditionally, and the three strings only when they are
        /// non-null in the read copy.
        /// </summary>
        public void Deserialize(string innerXml)
        {
            var serializer = new DataContractSerializer(typeof(AddingProductHistory));
            using (var xmlReader = XmlReader.Create(new StringReader(innerXml)))
            {
                var history = serializer.ReadObject(xmlReader) as AddingProductHistory;
                if(history == null) return;
                AddingProductUniqueId = history.AddingProductUniqueId;
                AddingProductName = history.AddingProductName;
                AddingProductCode = history.AddingProductCode;
                AddingProductStatus = history.AddingProductStatus;
                AddingProductComment = history.AddingProductComment;
            }
        }

        #endregion

        /// <summary>
        /// Uses String.Format directly because every value is a plain field. The status is shown as
        /// a word meaning activated or deactivated.
        /// </summary>
        public override string ToString()
        {
            return String.Format(@"В систему добавлен новый продукт:
Уникальный id продукта: {0}
Имя продукта: {1}
Бухгалтерский код продукта: {2}
Статус продукта: {3}
Комментарий: {4}",
                                 AddingProductUniqueId,
                                 AddingProductName,
                                 AddingProductCode,
                                 AddingProductStatus ? "Активирован" : "Деактивирован",
                                 AddingProductComment);
        }
    }


    /// <summary>
    /// Record that a product (name and code) was allowed to be activated on a given firmware of a
    /// given device.
    /// </summary>
    [DataContract]
    public class BindingProductToDeviceFirmwareHistory : IActivitiesHistory
    {
        private string _bindingProductName = String.Empty;
        private string _bindingProductCode = String.Empty;
        private string _firmwareNameProductBindingTo = String.Empty;
        private string _deviceNameProductBindingTo = String.Empty;

        /// <summary>
        /// All four members are strings guarded against null, so any null argument leaves that part
        /// of the message empty.
        /// </summary>
        public BindingProductToDeviceFirmwareHistory(string bindingProductName, string bindingProductCode, string firmwareNameProductBindingTo, string deviceNameProductBindingTo)
        {
            BindingProductName = bindingProductName;
            BindingProductCode = bindingProductCode;
            FirmwareNameProductBindingTo = firmwareNameProductBindingTo;
            DeviceNameProductBindingTo = deviceNameProductBindingTo;
        }

        public BindingProductToDeviceFirmwareHistory() { }

        [DataMember]
        public string BindingProductName { get { return _bindingProductName; } set { if(value == null) return; _bindingProductName = value; } }
        [DataMember]
        public string BindingProductCode { get { return _bindingProductCode; } set { if (value == null) return; _bindingProductCode = value; } }
        [DataMember]
        public string FirmwareNameProductBindingTo { get { return _firmwareNameProductBindingTo; } set { if(value == null) return; _firmwareNameProductBindingTo = value; } }
        [DataMember]
        public string DeviceNameProductBindingTo { get { return _deviceNameProductBindingTo; } set { if(value == null) return; _deviceNameProductBindingTo = value; } }

        #region Члены IActivitiesHistory

        public int ActivityId { get { return (int) LicenseServiceActivity.BindingProductToDeviceFirmware; } }

        public string Serialize()
        {
            var serializer = new DataContractSerializer(typeof(BindingProductToDeviceFirmwareHistory));
            using (var stringWriter = new StringWriter())
            using (var xmlTextWriter = new XmlTextWriter(stringWriter))
            {
                serializer.WriteObject(xmlTextWriter, this);
                xmlTextWriter.Flush();

                var descriptionXml = stringWriter.ToString();
                return descriptionXml;
            }
        }

        public void Deserialize(string innerXml)
        {
            var serializer = new DataContractSerializer(typeof(BindingProductToDeviceFirmwareHistory));
            using (var xmlReader = XmlReader.Create(new StringReader(innerXml)))
            {
                var history = serializer.ReadObject(xmlReader) as BindingProductToDeviceFirmwareHistory;
                if(history == null) return;
                BindingProductName = history.BindingProductName;
                BindingProductCode = history.BindingProductCode;
                FirmwareNameProductBindingTo = history.FirmwareNameProductBindingTo;
                DeviceNameProductBindingTo = history.DeviceNameProductBindingTo;
            }
        }

        #endregion

        /// <summary>
        /// Single-line message filled in the order product name, product code, firmware name, then
        /// device name.
        /// </summary>
        public override string ToString()
        {
            return String.Format("Разрешена активация продукта (имя: {0}, код: {1}) на прошивке {2} устройства {3}",
                                 BindingProductName,
                                 BindingProductCode,
                                 FirmwareNameProductBindingTo,
                                 DeviceNameProductBindingTo);
        }
    }

    /// <summary>
    /// Record of a newly added user: name, UserRole, active flag, a parent id and a comment.
    /// </summary>
    [DataContract]
    public class AddingUserHistory : IActivitiesHistory
    {
        private string _addingUserName = String.Empty;
        private string _addingUserComment = String.Empty;

        /// <summary>
        /// The parent id is stored with no check that it refers to anything; zero or a negative
        /// number is kept as is.
        /// </summary>
        public AddingUserHistory(string addingUserName, UserRole addingUserRole, bool addingUserStatus,
                                 int addingUserParentId, string addingUserComment)
        {
            AddingUserName = addingUserName;
            AddingUserRole = addingUserRole;
            AddingUserStatus = addingUserStatus;
            AddingUserParentId = addingUserParentId;
            AddingUserComment = addingUserComment;
        }

        public AddingUserHistory() { }

        [DataMember]
        public string AddingUserName { get { return _addingUserName; } set { if(value == null) return; _addingUserName = value; } }
        /// <summary>
        /// Enum member with no null guard; a value outside the named roles is stored, serialized
        /// and read back unchanged.
        /// </summary>
        [DataMember]
        public UserRole AddingUserRole { get; set; }
        [DataMember]
        public bool AddingUserStatus { get; set; }
        [DataMember]
        public int AddingUserParentId { get; set; }
        [DataMember]
        public string AddingUserComment { get { return _addingUserComment; } set { if(value == null) return; _addingUserComment = value; } }

        #region Члены IActivitiesHistory

        public int ActivityId { get { return (int) LicenseServiceActivity.AddingUser; } }

        public string Serialize()
        {
            var serializer = new DataContractSerializer(typeof(AddingUserHistory));
            using (var stringWriter = new StringWriter())
            using (var xmlTextWriter = new XmlTextWriter(stringWriter))
            {
                serializer.WriteObject(xmlTextWriter, this);
                xmlTextWriter.Flush();

                var descriptionXml = stringWriter.ToString();
                return descriptionXml;
            }
        }

        public void Deserialize(string innerXml)
        {
            var serializer = new DataContractSerializer(typeof(AddingUserHistory));
            using (var xmlReader = XmlReader.Create(new StringReader(innerXml)))
            {
                // The role, status and parent id are value types, so they are always taken from
                // the read copy. The name and comment are taken only when non-null.
                var history = serializer.ReadObject(xmlReader) as AddingUserHistory;
                if(history == null) return;
                AddingUserName = history.AddingUserName;
                AddingUserRole = history.AddingUserRole;
                AddingUserStatus = history.AddingUserStatus;
                AddingUserParentId = history.AddingUserParentId;
                AddingUserComment = history.AddingUserComment;
            }
        }

        #endregion

        public override string ToString()
        {
            return
                ExtensionMethods.Format(
                    @"В систему добавлен новый пользователь:
Имя пользователя: {0}
Роль: {1}
Статус: {2}
Комментарий: {3}",
                    new Func<object, string>[]
                        {
                            o => AddingUserName,
                            o =>
                                {
                                    // Maps the three known roles to their display words. Any other
                                    // UserRole value, including an undefined numeric one, yields
                                    // an empty string, so the role line is left blank instead of
                                    // failing.
                                    switch (AddingUserRole)
                                    {
                                        case UserRole.Administrator:
                                            return "Администратор";
                                        case UserRole.Manager:
                                            return "Руководитель";
                                        case UserRole.RegularUser:
                                            return "Сотрудник";
                                        default:
                                            return string.Empty;
                                    }
                                },
                            o => AddingUserStatus ? "Активирован" : "Деактивирован",
                            o => AddingUserComment
                        });
        }
    }

    /// <summary>
    /// Record of a successful user authorization, carrying only the user name.
    /// </summary>
    [DataContract]
    public class AuthorizingHistory : IActivitiesHistory
    {
        private string _authorizingUserName = String.Empty;

        /// <summary>
        /// A null name is ignored, and the message then shows an empty user name.
        /// </summary>
        public AuthorizingHistory(string authorizingUserName)
        {
            AuthorizingUserName = authorizingUserName;
        }

        public AuthorizingHistory() { }

        [DataMember]
        public string AuthorizingUserName { get { return _authorizingUserName; } set { if(value == null) return; _authorizingUserName = value; } }

        #region Члены IActivitiesHistory

        public int ActivityId { get { return (int) LicenseServiceActivity.Authorizing; } }

        public string Serialize()
        {
            var serializer = new DataContractSerializer(typeof (AuthorizingHistory));
            using (var stringWriter = new StringWriter())
            using (var xmlTextWriter = new XmlTextWriter(stringWriter))
            {
                serializer.WriteObject(xmlTextWriter, this);
                xmlTextWriter.Flush();

                var descriptionXml = stringWriter.ToString();
                return descriptionXml;
            }
        }

        /// <summary>
        /// Copies only the user name; a null name in the read copy leaves the current name
        /// unchanged.
        /// </summary>
        public void Deserialize(string innerXml)
        {
            var serializer = new DataContractSerializer(typeof (AuthorizingHistory));
            using (var xmlReader = XmlReader.Create(new StringReader(innerXml)))
            {
                var history = serializer.ReadObject(xmlReader) as AuthorizingHistory;
                if(history == null) return;
                AuthorizingUserName = history.AuthorizingUserName;
            }
        }

        #endregion

        /// <summary>
        /// Single-line message stating that the named user passed authorization in the license
        /// service.
        /// </summary>
        public override string ToString()
        {
            return String.Format("Пользователь {0} успешно прошел авторизацию в сервисе лицензий", AuthorizingUserName);
        }
    }
    #endregion
}
