using System;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace GALVETIX.SLM.CustomModels.HystoryModels.LicenseServiceHistory
{
    /// <summary>
    /// История активации продукта
    /// </summary>
    [DataContract]
    public class ActivatingProductHistory : IActivitiesHistory
    {
        /// <summary>
        /// Изначальный инициализатор истории активации продукта
        /// </summary>
        /// <param name="productUniqueId">Уникальный идентификатор продукта</param>
        /// <param name="productName">Наименование продукта</param>
        /// <param name="productCode">Бухгалтерский код продукта</param>
        public ActivatingProductHistory(int productUniqueId, string productName, string productCode)
            : base()
        {
            // ProductUniqueId accepts any int; a null name or code is ignored, so that field stays
            // an empty string.
            ProductUniqueId = productUniqueId;
            ProductName = productName;
            ProductCode = productCode;
        }

        /// <summary>
        /// Empty record for filling through Deserialize.
        /// </summary>
        public ActivatingProductHistory():
            base()
        {}

        #region Свойства

        /// <summary>
        /// Идентификатор типа действия в лицензионном сервере
        /// </summary>
        public int ActivityId { get { return 22; } }

        /// <summary>
        /// Уникальный идентификатор продукта
        /// </summary>
        [DataMember]
        public int ProductUniqueId { set; get; }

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
                // ProductName and ProductCode both ignore null, so a missing element during
                // Deserialize keeps the current text instead of clearing it.
                if (value == null) return;
                _productName = value;
            }
        }

        /// <summary>
        /// Бухгалтерский код продукта
        /// </summary>
        [DataMember]
        public string ProductCode
        {
            get
            {
                return _productCode;
            }
            set
            {
                if (value == null) return;
                _productCode = value;
            }
        }

        #endregion

        /// <summary>
        /// Сериализация истории активации продукта
        /// </summary>
        /// <returns>XML-разметка истории активации продукта</returns>
        public string Serialize()
        {
            // ProductUniqueId, ProductName and ProductCode are the element names, under a contract
            // namespace taken from the CLR namespace; renaming them breaks reading stored records.
            // ActivityId is not serialized.
            var serializator = new DataContractSerializer(typeof(ActivatingProductHistory));

            using (var stringWriter = new StringWriter())
            {
                // The writer is flushed before ToString so no buffered output is lost from the
                // returned XML.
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
        /// Десериализация истории активации продукта
        /// </summary>
        /// <param name="innerXml">XML-разметка</param>
        public void Deserialize(string innerXml)
        {
            //Инициализация сериализатора
            var serializator = new DataContractSerializer(typeof(ActivatingProductHistory));

            // Null innerXml throws ArgumentNullException; malformed XML or another root element
            // makes ReadObject throw, and nothing is assigned.
            using (var stringReader = new StringReader(innerXml))
            {
                //Создание ридера
                using (var xmlReader = XmlReader.Create(stringReader))
                {
                    //Десериализация истории
                    var readedClass = serializator.ReadObject(xmlReader) as ActivatingProductHistory;

                    //Проверка на null
                    if (readedClass == null) return;

                    //Присвоение исходных значений
                    ProductUniqueId = readedClass.ProductUniqueId;
                    // ProductUniqueId was copied unconditionally above, so a missing element
                    // resets it to 0, while these two string setters keep their values when the
                    // element is missing.
                    ProductName = readedClass.ProductName;
                    ProductCode = readedClass.ProductCode;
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
            // For name "A", id 5 and code "K" this gives "Продукт A активирован (уникальный id 5,
            // бухгалтерский номер K)", with no closing period.
            return String.Format("Продукт {0} активирован (уникальный id {1}, бухгалтерский номер {2})", ProductName, ProductUniqueId, ProductCode);
        }
        #endregion

        #region Внутренние поля
        private string _productName = String.Empty;
        private string _productCode = String.Empty;
        #endregion
    }
}
