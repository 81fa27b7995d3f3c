using System.Windows;

namespace GALVETIX.Swift.CPS.UIModels
{
    /// <summary>
    /// Режим работы окна выбора устройств
    /// </summary>
    public enum ChooseDeviceWindowMode : byte
    {
        /// <summary>
        /// Режим чтения конфигурации
        /// </summary>
        ReadConfiguration,
        /// <summary>
        /// Режим записи конфигурации
        /// </summary>
        WriteConfiguration,
        /// <summary>
        /// Режим чтения внешней NAND памяти
        /// </summary>
        ReadExternalMemory,
        /// <summary>
        /// Режим обновления прошивки
        /// </summary>
        UpdateFirmware,
        /// <summary>
        /// Сброс пароля
        /// </summary>
        ResetPassword,
        WriteCloneDevice,

    }
}
