using System;

namespace GALVETIX.Swift.EL.Modules.CanLogModule.Enumes
{
    /// <summary>
    /// Byte 0x20
    /// Основные показатели энергетического состояния спец. техники
    /// </summary>
    [Attributes.UsedInUI]
    [Flags]
    public enum CanLogSpecialMachineryMainStates : uint
    {
        ///<value>Щетка включена</value>
        [Attributes.LocalizByResource("BrushTurnedOn")]
        BrushTurnedOn = 0x00000001,
        ///<value>Подача воды включена</value>
        [Attributes.LocalizByResource("WaterSupplyTurnedOn")]
        WaterSupplyTurnedOn = 0x00000002,
        ///<value>Пылесос</value>
        [Attributes.LocalizByResource("Hoover")]
        Hoover = 0x00000004,
        ///<value>Выгрузка бункера</value>
        [Attributes.LocalizByResource("UnloadingHopper")]
        UnloadingHopper = 0x00000008,
        ///<value>Мойка высокого давления</value>
        [Attributes.LocalizByResource("HighPressureWasher")]
        HighPressureWasher = 0x00000010,
        ///<value>Распределитель включен</value>
        [Attributes.LocalizByResource("DispersionTurnedOn")]
        DispersionTurnedOn = 0x00000020,
        ///<value>Уровень рабочей жидкости</value>
        [Attributes.LocalizByResource("LowTankLevel")]
        LowTankLevel = 0x00000040,
        ///<value>Уровень воды в бачке (дополнительно)</value>
        [Attributes.LocalizByResource("LowLevelsWaterTank")]
        LowLevelsWaterTank = 0x00000200,
        ///<value>Задняя гидравлика</value>
        [Attributes.LocalizByResource("TurningBackHydraulics")]
        TurningBackHydraulics = 0x00000400,
        ///<value>Автономный двигатель запущен</value>
        [Attributes.LocalizByResource("StandaloneEngineStarted")]
        StandaloneEngineStarted = 0x00000800,
        ///<value>Джойстик Вправо</value>
        [Attributes.LocalizByResource("JoystickRight")]
        JoystickRight = 0x00001000,
        ///<value>Джойстик Влево</value>
        [Attributes.LocalizByResource("JoystickLeft")]
        JoystickLeft = 0x00002000,
        ///<value>Джойстик Вперед</value>
        [Attributes.LocalizByResource("JoystickForward")]
        JoystickForward = 0x00004000,
        ///<value>Джойстик Назад</value>
        [Attributes.LocalizByResource("Joystickbackward")]
        Joystickbackward = 0x00008000,
        ///<value>Выгрузной шнек не исправен</value>
        [Attributes.LocalizByResource("UnloadingAugerError")]
        UnloadingAugerError = 0x00010000,
        ///<value>Оператор отсутствует</value>
        [Attributes.LocalizByResource("OperatorAbsent")]
        OperatorAbsent = 0x00020000,
        ///<value>Забивание соломированием</value>
        [Attributes.LocalizByResource("CloggingStraw")]
        CloggingStraw = 0x00040000,
        ///<value>Вода в дизельном топливе</value>
        [Attributes.LocalizByResource("WaterInFuel")]
        WaterInFuel = 0x00080000,
        ///<value>Обороты очистных вентиляторов</value>
        [Attributes.LocalizByResource("CleaningFanRpms")]
        CleaningFanRpms = 0x00100000,
        ///<value>Обороты молотильного барабана</value>
        [Attributes.LocalizByResource("DrumRpms")]
        DrumRpms = 0x00200000,
        ///<value>Масляный фильтр двигателя забит</value>
        [Attributes.LocalizByResource("CloggedEngineOilFilter")]
        CloggedEngineOilFilter = 0x01000000,
        ///<value>Топливный фильтр забит</value>
        [Attributes.LocalizByResource("CloggedFuelFilter")]
        CloggedFuelFilter = 0x02000000,
        ///<value>Воздушный фильтр забит</value>
        [Attributes.LocalizByResource("CloggedAirFilter")]
        CloggedAirFilter = 0x04000000,
        ///<value>Перегрев гидрожидкости подвесной</value>
        [Attributes.LocalizByResource("OverheatedHydraulicOilSuspension")]
        OverheatedHydraulicOilSuspension = 0x08000000,
        ///<value>Перегрев масла (зпеки) гидроцилиндров подвесной</value>
        [Attributes.LocalizByResource("OverheatedOilHydraulicRams")]
        OverheatedOilHydraulicRams = 0x10000000,
        ///<value>Аварийное давление масла в двигателе</value>
        [Attributes.LocalizByResource("EmergencyEngineOilPressure")]
        EmergencyEngineOilPressure = 0x20000000,
        ///<value>Аварийный уровень охлаждающей жидкости</value>
        [Attributes.LocalizByResource("EmergencyCoolantLevel")]
        EmergencyCoolantLevel = 0x40000000,
        ///<value>Переаполнение секции гидроблока подвесной </value>
        [Attributes.LocalizByResource("OverflowSectionHydraulicUnit")]
        OverflowSectionHydraulicUnit = 0x80000000,
    }
}
