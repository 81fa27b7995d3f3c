using System;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace GALVETIX.SLM.CustomModels.HystoryModels.LicenseServiceHistory
{
    /// <summary>
    /// История активации лицензионного ключа
    /// </summary>
    [DataContract]
    public class ActivatingLicenseHistory : IActivitiesHistory
    {
        /// <summary>
        /// Изначальный инициализатор истории активации лицензионного ключа
        /// </summary>
        /// <param name="licenseOwner">Наименование владельца лицензии</param>
        /// <param name="licenseKey">Уникальный ключ лицензии</param>
        public ActivatingLicenseHistory(string licenseOwner, Guid licenseKey)
            : base()
        {
            // A null licenseOwner is ignored by the setter, leaving it empty; licenseKey is stored
            // as given, with no check on its value.
            LicenseOwner = licenseOwner;
            LicenseKey = licenseKey;
        }

        /// <summary>
        /// Empty record that Deserialize can fill in place.
        /// </summary>
        public ActivatingLicenseHistory() :
            base()
        { }

        #region Свойства

        /// <summary>
        /// Идентификатор типа действия в лицензионном сервере
        /// </summary>
        public int ActivityId { get { return 14; } }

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
                // Null is ignored and the current owner kept, so a missing LicenseOwner element
                // does not clear the owner during Deserialize.
                if (value == null) return;
                _licenseOwner = value;
            }
        }

        /// <summary>
        /// Уникальный ключ лицензионного ключа
        /// </summary>
        [DataMember]
        public Guid LicenseKey { get; set; }

        #endregion

        /// <summary>
        /// Сериализация истории активации лицензионного ключа
        /// </summary>
        /// <returns>XML-разметка истории активации лицензионного ключа</returns>
        public string Serialize()
        {
            // LicenseOwner and LicenseKey become element names, and the contract namespace comes
            // from the CLR namespace; renaming either breaks reading stored XML. ActivityId is
            // never written.
            var serializator = new DataContractSerializer(typeof(ActivatingLicenseHistory));

            using (var stringWriter = new StringWriter())
            {
                // Flush before ToString, or buffered output such as closing tags may be missing
                // from the result.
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
        /// Десериализация истории активации лицензионного ключа
        /// </summary>
        /// <param name="innerXml">XML-разметка</param>
        public void Deserialize(string innerXml)
        {
            //Инициализация сериализатора
            var serializator = new DataContractSerializer(typeof(ActivatingLicenseHistory));

            // Null innerXml throws ArgumentNullException; bad XML or a different root element
            // throws from ReadObject, leaving this instance untouched.
            using (var stringReader = new StringReader(innerXml))
            {
                //Создание ридера
                using (var xmlReader = XmlReader.Create(stringReader))
                {
                    //Десериализация истории
                    var readedClass = serializator.ReadObject(xmlReader) as ActivatingLicenseHistory;

                    //Проверка на null
                    if (readedClass == null) return;

                    //Присвоение исходных значений
                    LicenseOwner = readedClass.LicenseOwner;
                    // LicenseKey is a Guid and copied unconditionally, so a missing element sets
                    // it to the default Guid, while a missing owner leaves the current owner.
                    LicenseKey = readedClass.LicenseKey;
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
            // The key prints in Guid's default form, 32 hex digits in five hyphen-separated
            // groups.
            return String.Format("Лицензионный ключ {0} активирован (владелец лицензии {1}).", LicenseKey, LicenseOwner);
        }
        #endregion

        #region Внутренние поля
        private string _licenseOwner = String.Empty;
        #endregion
    }
}
