namespace GALVETIX.Swift.WpfControls.Rule
{
    /// <summary>
    /// Базовый интерфейс редакторов EL Actions Functions Conditions.
    /// </summary>
    public interface ISave
    {
        /// <summary>
        /// Сохранить текущие данные.
        /// </summary>
        void Save();
    }
}
