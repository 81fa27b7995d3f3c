using System;

namespace GALVETIX.Swift.EL.Modules
{
    #region Enums

    /// <summary>
    /// RadioButton and Telemetry are implicitly 0 and 1; their order fixes their values.
    /// </summary>
    public enum HiddenTransmtInputTypes
    {
        RadioButton,
        Telemetry
    }

    /// <summary>
    /// Byte request codes start at 1; 0 is not assigned.
    /// </summary>
    public enum SwiftElRequestTypes : byte
    {
        PioGetState = 0x01,

        /// <summary>
        ///   Пара состояний по маске
        /// </summary>
        PioSetState = 0x02
    }

    [Flags]
    public enum HiddenTransmtPlaybackTypes
    {
        Tone = 0x02,
        Vibro = 0x01
    }

    #endregion

    #region Interfaces

    /// <summary>
    ///   Interface for module to enable debug output of received datagramm
    /// </summary>
    public interface IEnableDebugOutput
    {
        bool EnableDebugOutput { get; set; }
    }

    #endregion
}

namespace GALVETIX.Swift.EL.Modules
{
    /// <summary>
    /// Signed byte, so no id above 0x7F can be added. Current ids are 0x00–0x19 plus 0x4C–0x4D.
    /// </summary>
    public enum SwiftElAppProtocols : sbyte
    {
        Reserved = 0x0,

        /// <summary>
        ///   Запросы
        /// </summary>
        RequestReply = 0x1,

        /// <summary>
        /// Application ids start at 0x10. Only Reserved and RequestReply use the values below it.
        /// </summary>
        WavetrendRx50 = 0x10,

        /// <summary>
        ///   Приложение "Symbol CS"
        /// </summary>
        MotorolaSymbolCs = 0x11,

        /// <summary>
        ///   Приложение "CAN Log"
        /// </summary>
        CanLog = 0x12,

        /// <summary>
        ///   Приложение "Swift Forward Data"
        /// </summary>
        SwiftForwardData = 0x13,

        /// <summary>
        ///   Приложение пересылки данных на сервер
        /// </summary>
        TiedBeacon = 0x14,

        /// <summary>
        ///   Пересылка на подчиненные TiedBeacon устройства
        /// </summary>
        RawBeacon = 0x15,

        LogicalGroupsManagement = 0x16,

        TxContact = 0x17,

        /// <summary>
        /// Реализация протокола общения с устройствами Неоном по зеленой книжке
        /// </summary>
        Neon = 0x18,

        /// <summary>
        /// Приложение пересылки координат последней(более старой) зафиксированной геометки МП c радиомодема на сервер
        /// </summary>
        LastLocation = 0x19,

        #region TM-based modules

        /// <summary>
        /// Скрытая радиопередача по категорированной схеме кодирования данных
        /// </summary>
        HiddenTransmission = 0x4D,

        /// <summary>
        /// Приложение пересылки данных на сервер для встроенной в МП зеленной книжки
        /// </summary>
        RawBeaconsList = 0x4C
        #endregion
    }
}
