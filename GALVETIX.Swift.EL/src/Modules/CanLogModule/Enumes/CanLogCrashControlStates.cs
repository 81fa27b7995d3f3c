using System;

namespace GALVETIX.Swift.EL.Modules.CanLogModule.Enumes
{
    /// <summary>
    /// Byte 0x2_
    /// Состояние датчиков безопастности
    /// </summary>
    [Attributes.UsedInUI]
    [Flags]
    public enum CanLogCrashControlStates : uint
    {
        ///<value>Ремень пассажира пристегнут</value>
        [Attributes.LocalizByResource("RightSeatBelt")]
        RightSeatBelt = 0x40,
        ///<value>Ремень водителя пристегнут</value>
        [Attributes.LocalizByResource("LeftSeatBelt")]
        LeftSeatBelt = 0x80,
        /// <summary>
        /// Ready to drive
        /// Уровень 4.
        /// </summary>
        /// <value>Готовность к поездке</value>
        [Attributes.LocalizByResource("ReadyToDrive")]
        ReadyToDrive = 0x01,
        ///<value>Круиз контроль активен</value>
        [Attributes.LocalizByResource("CruiseControl")]
        CruiseControl = 0x02,
        ///<value>Автоматический замедлитель</value>
        [Attributes.LocalizByResource("RetarderAutomatic")]
        RetarderAutomatic = 0x04,
        ///<value>Ручной замедлитель</value>
        [Attributes.LocalizByResource("RetarderManual")]
        RetarderManual = 0x08,
        ///<value>Кондиционер включен</value>
        [Attributes.LocalizByResource("AirConditioningIncluded")]
        AirConditioningIncluded = 0x10,
        /// <summary>
        /// Electronic Stability Program (Esp)
        /// Уровень 3.
        /// </summary>
        /// <value>Ошибка ЭПМ</value>
        [Attributes.LocalizByResource("EspWarning")]
        EspWarning = 0x0100,
        ///<value>Индикация включения свечей накаливания</value>
        [Attributes.LocalizByResource("GlowPlugsOn")]
        GlowPlugsOn = 0x0200,
        /// <summary>
        /// Уровень 2.
        /// </summary>
        /// <value>Фильтр забит, необходимо провести обслуживание</value>
        [Attributes.LocalizByResource("CheckAirFilter")]
        CheckAirFilter = 0x0400,
        ///<value>Обнаружена серьезная ошибка двигателя. Остановите а/м.</value>
        [Attributes.LocalizByResource("EpcWarning")]
        EpcWarning = 0x0800,
        ///<value>Габаритные огни</value>
        [Attributes.LocalizByResource("ParkingLigths")]
        ParkingLigths = 0x1000,
        ///<value>Ближний свет</value>
        [Attributes.LocalizByResource("HeadLigths")]
        HeadLigths = 0x2000,
        ///<value>Дальний свет</value>
        [Attributes.LocalizByResource("BeamHeadLigths")]
        BeamHeadLigths = 0x4000,
        /// <summary>
        /// Malfunction Indicator Lamp (Mil, about engine)
        /// Уровень 1.
        /// </summary>
        /// <value>Неисправность двигателя</value>
        [Attributes.LocalizByResource("CheckEngine")]
        CheckEngine = 0x010000,
        /// <summary>
        /// Light Emitted Diod (Led)
        /// Уровень 1.
        /// </summary>
        /// <value>Лампочки</value>
        [Attributes.LocalizByResource("CheckLamps")]
        CheckLamps = 0x020000,
        /// <summary>
        /// Tyre pressure monitoring system
        /// Уровень 2.
        /// </summary>
        /// <value>Давление в колесах</value>
        [Attributes.LocalizByResource("CheckWeels")]
        CheckWeels = 0x040000,
        /// <summary>
        /// Brake Control System (Brakes)
        /// Уровень 2.
        /// </summary>
        /// <value>Тормоза</value>
        [Attributes.LocalizByResource("CheckBrakes")]
        CheckBrakes = 0x080000,
        /// <summary>
        /// Warning
        /// Уровень 3.
        /// </summary>
        /// <value>Предупреждающий индикатор</value>
        [Attributes.LocalizByResource("Warning")]
        Warning = 0x100000,
        /// <summary>
        /// Anti lock Brake System (Abs)
        /// Уровень 2.
        /// </summary>
        /// <value>АБС не работают</value>
        [Attributes.LocalizByResource("CheckAbs")]
        CheckAbs = 0x200000,
        /// <summary>
        /// Desel level Low
        /// Уровень 3.
        /// </summary>
        /// <value>Низкий уровн. топлива</value>
        [Attributes.LocalizByResource("LowFuleLevel")]
        LowFuleLevel = 0x400000,
        /// <summary>
        /// System error (other system)
        /// Уровень 4.
        /// </summary>
        /// <value>Общая ошибка</value>
        [Attributes.LocalizByResource("Error")]
        Error = 0x01000000,
        /// <summary>
        /// Engine oil pressure Low
        /// </summary>
        /// <value>Низкое давление масла в двигателе</value>
        [Attributes.LocalizByResource("LowOilPressure")]
        LowOilPressure = 0x02000000,
        ///<value>Перегрев двигателя</value>
        [Attributes.LocalizByResource("EngineOverheat")]
        EngineOverheat = 0x04000000,
        /// <summary>
        /// Уровень 4.
        /// </summary>
        /// <value>Ошибка тормозов</value>
        [Attributes.LocalizByResource("BrakesError")]
        BrakesError = 0x08000000,
        /// <summary>
        /// Зарядка акумулятора не работает.
        /// </summary>
        /// <value>Зарядка акумулятора</value>
        [Attributes.LocalizByResource("AccumulatorChargerError")]
        AccumulatorChargerError = 0x10000000,
        /// <summary>
        /// Подушки безопастности
        /// Уровень 2.
        /// </summary>
        /// <value>Ошибка подушек</value>
        [Attributes.LocalizByResource("AirbagsError")]
        AirbagsError = 0x20000000,
    }
}
