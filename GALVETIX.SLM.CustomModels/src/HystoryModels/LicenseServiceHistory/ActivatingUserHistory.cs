using System;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace GALVETIX.SLM.CustomModels.HystoryModels.LicenseServiceHistory
{
    /// <summary>
    /// История активации пользователя
    /// </summary>
    [DataContract]
    public class ActivatingUserHistory : IActivitiesHistory
    {
        /// <summary>
        /// Изничатьная инициализация истории активации пользователя
        /// </summary>
        /// <param name="userId">Идентификатор пользователя</param>
        /// <param name="userName">Логин пользователя</param>
        public ActivatingUserHistory(int userId, string userName)
            : base()
        {
            // UserId accepts any int; a null userName is ignored, so UserName stays an empty
            // string.
            UserId = userId;
            UserName = userName;
        }

        /// <summary>
        /// Empty record for filling through Deserialize.
        /// </summary>
        public ActivatingUserHistory() :
            base()
        { }

        #region Свойства

        /// <summary>
        /// Идентификатор типа действия в лицензионном сервере
        /// </summary>
        public int ActivityId { get { return 30; } }

        /// <summary>
        /// Идентификатор активированного пользователя
        /// </summary>
        [DataMember]
        public int UserId { get; set; }

        /// <summary>
        /// Логин активированного пользователя
        /// </summary>
        [DataMember]
        public string UserName
        {
            get
            {
                return _userName;
            }
            set
            {
                // Null is ignored and the current login kept, so a missing UserName element does
                // not clear it during Deserialize.
                if (value == null) return;
                _userName = value;
            }
        }
        #endregion

        /// <summary>
        /// Сериализация истории активации пользователя
        /// </summary>
        /// <returns>XML-разметка истории активации пользователя</returns>
        public string Serialize()
        {
            // UserId and UserName become element names, under a contract namespace derived from
            // the CLR namespace; renaming them breaks reading stored XML. ActivityId is not
            // serialized.
            var serializator = new DataContractSerializer(typeof(ActivatingUserHistory));

            using (var stringWriter = new StringWriter())
            {
                // The writer is flushed before ToString so buffered output is not lost.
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
        /// Десериализация истории активации пользователя
        /// </summary>
        /// <param name="innerXml">XML-разметка</param>
        public void Deserialize(string innerXml)
        {
            //Инициализация сериализатора
            var serializator = new DataContractSerializer(typeof(ActivatingUserHistory));

            // Null innerXml throws ArgumentNullException; malformed XML or another root element
            // throws from ReadObject, with nothing assigned.
            using (var stringReader = new StringReader(innerXml))
            {
                //Создание ридера
                using (var xmlReader = XmlReader.Create(stringReader))
                {
                    //Десериализация истории
                    var readedClass = serializator.ReadObject(xmlReader) as ActivatingUserHistory;

                    //Проверка на null
                    if (readedClass == null) return;

                    //Присвоение исходных значений
                    UserId = readedClass.UserId;
                    // UserId was copied unconditionally above, so a missing element sets it to 0;
                    // UserName keeps its value when its element is missing.
                    UserName = readedClass.UserName;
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
            // Only the login appears in the text; UserId is stored but not shown.
            return String.Format("Пользователь {0} активирован.", UserName);
        }
        #endregion

        #region Внутренние поля
        private string _userName = String.Empty;
        #endregion
    }
}
