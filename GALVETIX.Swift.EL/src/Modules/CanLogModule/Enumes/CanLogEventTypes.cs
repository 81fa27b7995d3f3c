namespace GALVETIX.Swift.EL.Modules.CanLogModule.Enumes
{
    using System;
    /// <summary>
    /// Список доступных для логирования параметров
    /// </summary>
    [Flags]
    public enum CanLogEventTypes : uint
    {
        /// <summary>
        /// Состояние охранного модуля
        /// </summary>
        Security = 0x00000001,
        /// <summary>
        /// Одометр 1 (в километрах)
        /// </summary>
        Odometer = 0x00000002,
        /// <summary>
        /// Уровень топлива (в процентах)
        /// </summary>
        FuelLevel = 0x00000004,
        /// <summary>
        /// Уровень топлива (в литрах)
        /// </summary>
        FuelLevelLiters = 0x00000008,
        /// <summary>
        /// Расход топлива (суммарный)
        /// </summary>
        FuelExpence = 0x00000010,
        /// <summary>
        /// Датчики безопасности
        /// </summary>
        CrashControl = 0x00000020,
        /// <summary>
        /// Счетчик моточасов (в минутах)
        /// </summary>
        MotorHours = 0x00000040,
        /// <summary>
        /// Температура (в градусах)
        /// </summary>
        Temperature = 0x00000080,
        /// <summary>
        /// Скорость (в километрах в час)
        /// </summary>
        Speed = 0x00000100,
        /// <summary>
        /// Обороты двигателя (оборотов в минуту)
        /// </summary>
        Rpm = 0x00000200,
        /// <summary>
        /// Акселерометр
        /// </summary>
        Accelerometer = 0x00000400,
        /// <summary>
        /// Загрузка двигателя
        /// </summary>
        EngineLoad = 0x00000800,
        /// <summary>
        /// Уровень BlueAdd
        /// </summary>
        AdBlueLevel = 0x00001000,
        /// <summary>
        /// Нагрузка на первую ось (в килограммах)
        /// </summary>
        Axis1Payload = 0x00002000,
        /// <summary>
        /// Нагрузка на вторую ось (в килограммах)
        /// </summary>
        Axis2Payload = 0x00004000,
        /// <summary>
        /// Нагрузка на третью ось (в килограммах)
        /// </summary>
        Axis3Payload = 0x00008000,
        /// <summary>
        /// Нагрузка на четвертую ось (в килограммах)
        /// </summary>
        Axis4Payload = 0x00010000,
        /// <summary>
        /// Нагрузка на пятую ось (в килограммах)
        /// </summary>
        Axis5Payload = 0x00020000,
        /// <summary>
        /// Состояние тахографа: "Вставленые карточки водителей"
        /// </summary>
        TachoStateDriverCardPresent = 0x00040000,
        /// <summary>
        /// Состояние тахографа: "Пробег транспортного средства"
        /// </summary>
        TachoStateVehicleMileage = 0x00080000,
        /// <summary>
        /// Состояние тахографа: "Пробег за поездку"
        /// </summary>
        TachoStateTripMileage = 0x00100000,
        /// <summary>
        /// Состояние тахографа: "Водитель 1"
        /// </summary>
        TachographDriver1 = 0x00200000,
        /// <summary>
        /// Состояние тахографа: "Водитель 1 - параметры вождения"
        /// </summary>
        TachographDriver1Params = 0x04000000,
        /// <summary>
        /// Состояние тахографа: "Водитель 2"
        /// </summary>
        TachographDriver2 = 0x08000000,
        /// <summary>
        /// Состояние тахографа: "Водитель 2 - параметры вождения"
        /// </summary>
        TachographDriver2Params = 0x10000000,
        /// <summary>
        /// Включение дополнительного байта параметров
        /// </summary>
        ExtendedValue = 0x80000000
    }
}
