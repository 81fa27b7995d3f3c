namespace GALVETIX.SLM.CustomModels
{
    /// <summary>
    /// Информация о продукте
    /// </summary>
    public class ProductInformation
    {
        /// <summary>
        /// Инициализация новой информации о продукте
        /// </summary>
        public ProductInformation()
        { }

        #region Свойства
        
        /// <summary>
        /// Уникальный идентификатор продукта
        /// </summary>
        public int ProductUniqueId { set; get; }
        
        /// <summary>
        /// Наименование продукта
        /// </summary>
        public string ProductName
        {
            set
            {
                // ProductName, ProductCode and Comment all turn null into an empty string, so
                // these getters never return null.
                _productName = value ?? string.Empty;
            }

            get
            {
                return _productName;
            }
        }

        /// <summary>
        /// Бухгалтерский код продукта
        /// </summary>
        public string ProductCode
        {
            set
            {
                _productCode = value ?? string.Empty;
            }

            get
            {
                return _productCode;
            }
        }

        /// <summary>
        /// Статус продукта
        /// </summary>
        public bool Status { set; get; }

        /// <summary>
        /// Комментарии к статусу
        /// </summary>
        public string Comment
        {
            get
            {
                return _comment;
            }

            set
            {
                _comment = value ?? string.Empty;
            }
        }

        #endregion

        #region Внутренние поля
        /// <summary>
        /// The fields start empty, so a fresh instance already keeps the non-null rule before any
        /// setter runs.
        /// </summary>
        private string _productName = string.Empty;
        private string _productCode = string.Empty;
        private string _comment = string.Empty;
        #endregion
    }
}
