using System;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace GALVETIX.SLM.CustomModels.HystoryModels.LicenseServiceHistory
{
    /// <summary>
    /// История активации продукта в лицензии
    /// </summary>
    [DataContract]
    public class ActivatingProductInLicenseHistory : IActivitiesHistory
    {
        /// <summary>
        /// Изначальный инициализатор истории активации продукта в лицензии
        /// </summary>
        /// <param name="licenseOwner">Наименование владельца лицензии</param>
        /// <param name="licenseKey">Уникальный ключ лицензии</param>
        /// <param name="productName">Наименование продукта</param>
        public ActivatingProductInLicenseHistory(string licenseOwner, Guid licenseKey, string productName)
            : base()
        {
            // Null owner or product name is ignored, leaving an empty string; the key is stored as
            // given.
            LicenseOwner = licenseOwner;
            LicenseKey = licenseKey;
            ProductName = productName;
        }

        /// <summary>
        /// Empty record that Deserialize fills in place.
        /// </summary>
        public ActivatingProductInLicenseHistory() :
            base()
        { }

        #region Свойства

        /// <summary>
        /// Идентификатор типа действия в лицензионном сервере
        /// </summary>
        public int ActivityId { get { return 19; } }

        /// <summary>
        /// Наименование владельца лицензии
        /// </summary>
        [DataMember]
        public string LicenseOwner
        {
            get
            {
                return _licenseOwner;
            }
            set
            {
                // Null is ignored and the previous value kept, so a missing LicenseOwner element
                // during Deserialize keeps the current owner.
                if (value == null) return;
                _licenseOwner = value;
            }
        }

        /// <summary>
        /// Уникальный ключ лицензионного ключа
        /// </summary>
        [DataMember]
        public Guid LicenseKey { get; set; }

        /// <summary>
        /// Наименование продукта
        /// </summary>
        [DataMember]
        public string ProductName
        {
            get
            {
                return _productName;
            }
            set
            {
                // Same null rule as LicenseOwner: a missing ProductName element leaves the current
                // name.
                if (value == null) return;
                _productName = value;
            }
        }

        #endregion

        /// <summary>
        /// Сериализация истории активации продукта в лицензии
        /// </summary>
        /// <returns>XML-разметка истории активации продукта в лицензии</returns>
        public string Serialize()
        {
            // LicenseOwner, LicenseKey and ProductName become element names, under a namespace
            // taken from the CLR namespace; renaming any of them breaks reading stored XML.
            // ActivityId is not written.
            var serializator = new DataContractSerializer(typeof(ActivatingProductInLicenseHistory));

            using (var stringWriter = new StringWriter())
            {
                // Flush before ToString so buffered closing tags are in the result.
                using (var xmlTextWriter = new XmlTextWriter(stringWriter))
                {
                    //Сериализация класса
                    serializator.WriteObject(xmlTextWriter, this);

                    //Обновление буфера
                    xmlTextWriter.Flush();

                    //Получение XML-документа
                    return stringWriter.ToString();
                }
            }
        }

        /// <summary>
        /// Десериализация истории активации продукта в лицензии
        /// </summary>
        /// <param name="innerXml">XML-разметка</param>
        public void Deserialize(string innerXml)
        {
            //Инициализация сериализатора
            var serializator = new DataContractSerializer(typeof(ActivatingProductInLicenseHistory));

            // Null input throws ArgumentNullException; bad XML or another root element throws from
            // ReadObject, and no property changes.
            using (var stringReader = new StringReader(innerXml))
            {
                //Создание ридера
                using (var xmlReader = XmlReader.Create(stringReader))
                {
                    //Десериализация истории
                    var readedClass = serializator.ReadObject(xmlReader) as ActivatingProductInLicenseHistory;

                    //Проверка на null
                    if (readedClass == null) return;

                    //Присвоение исходных значений
                    LicenseOwner = readedClass.LicenseOwner;
                    // The Guid is copied unconditionally, so a missing LicenseKey element sets the
                    // default Guid, unlike the string members, which keep their values.
                    LicenseKey = readedClass.LicenseKey;
                    ProductName = readedClass.ProductName;
                }
            }
        }

        #region Переопределенные методы

        /// <summary>
        /// Преобразование структуры данных в строку
        /// </summary>
        /// <returns>Строковое представление истории</returns>
        public override string ToString()
        {
            // Arguments run product, owner, key, an order different from the constructor's owner,
            // key, product; {0} is ProductName.
            return String.Format("Продукт {0} активирован в лицензии (владелец {1}, лицензионный ключ {2})", ProductName, LicenseOwner, LicenseKey);
        }
        #endregion

        #region Внутренние поля
        private string _licenseOwner = String.Empty;
        private string _productName = String.Empty;
        #endregion
    }
}
