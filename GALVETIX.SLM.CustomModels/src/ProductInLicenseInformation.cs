namespace GALVETIX.SLM.CustomModels
{
    /// <summary>
    /// Информация о продукте в лицензии
    /// </summary>
    public class ProductInLicenseInformation
    {
        /// <summary>
        /// Инициализация новой информации о продукте в лицензии
        /// </summary>
        public ProductInLicenseInformation()
        { }

        #region Параметры

        /// <summary>
        /// Количество экземпляром продукта в лицензии
        /// </summary>
        public int ProductCount { set; get; }

        /// <summary>
        /// Статус продукта в лицензии
        /// </summary>
        public bool ProductInLicenseStatus { set; get; }

        #endregion
    }
}
