using System;

namespace GALVETIX.Swift.EL.Modules.CanLogModule.Pv1.Enums
{
    /// <summary>
    /// Each member is ten times the next one, from 100000 down to 100.
    /// </summary>
    public enum CanLogCapacityDivider : uint
    {
        XX000 = 100000,
        XXX00 = 10000,
        XXXX0 = 1000,
        XXXXX = 100
    }

    /// <summary>
    /// Seat belt bits 0x40 and 0x80 are declared first but rank above bits 0x01–0x10. Bits 0x8000,
    /// 0x800000 and 0x40000000 upward are unnamed.
    /// </summary>
    [Flags]
    public enum CanLogCrashControlStates : uint
    {
        RightSeatBelt = 0x40, //Right seat belt
        LeftSeatBelt = 0x80, // Left seat belt
        ReadyToDrive = 0x01, //Включен режим готовности к движению
        CruiseControl = 0x02, //Cruise control включен
        RetarderAutomatic = 0x04, //Динамический тормоз работает в автоматическом режиме
        RetarderManual = 0x08, //Динамический тормоз работает в ручном режиме
        AirConditioningIncluded = 0x10, //Включен кондиционер
        EspWarning = 0x100, // Предупредительный сигнал системы ESP
        GlowPlugsOn = 0x200, //Свечи накаливания для прогрева двигателя включены
        CheckAirFilter = 0x400, //Засорен фильтр воздухоочистителя
        EpcWarning = 0x800, //Предупреждающий сигнал EPC
        ParkingLigths = 0x1000, //Включен габаритный свет
        HeadLigths = 0x2000, //Включены фары ближнего и дальнего света
        BeamHeadLigths = 0x4000, //Переключены фары ближнего и дальнего света

        /// <summary>
        /// The warning bits start at 0x10000.
        /// </summary>
        CheckEngine = 0x10000, // Проверьте двигатель
        CheckLamps = 0x20000, // Проверьте режим работы фар головного и габаритного освещения
        CheckWeels = 0x40000, // Проверьте давление в шинах
        CheckBrakes = 0x80000, // Проверьте систему тормозов
        Warning = 0x100000, // Внимание, экстренный сигнал
        CheckAbs = 0x200000, // Проверьте систему ABS
        LowFuleLevel = 0x400000, // Низкий уровень топлива
        Error = 0x1000000, // СТОП, ошибка
        LowOilPressure = 0x2000000, // Низкое давление масла в двигателе
        EngineOverheat = 0x4000000, // Перегрев двигателя
        BrakesError = 0x8000000, // Отказ тормозной системы
        AccumulatorChargerError = 0x10000000, // Неисправность зарядки аккумулятора
        AirbagsError = 0x20000000 // Неисправность системы подушек безопасности
    }

    /// <summary>
    /// The low-byte members 0x01–0x07 are not single bits. Sleep 0x07 equals LockedRemote |
    /// UnlockedRemote | CarAlarmReinit, so HasFlag(LockedRemote) is also true for Sleep and
    /// TrunkUnlockedRemote (0x03).
    /// </summary>
    [Flags]
    public enum CanLogSecurityStates : uint
    {
        LockedRemote = 0x01,
        UnlockedRemote = 0x02,
        TrunkUnlockedRemote = 0x03,
        CarAlarmReinit = 0x04,
        Sleep = 0x07,
        /// <summary>
        /// From here on each member is a single bit, starting at 0x0100.
        /// </summary>
        DriverDoorOpen = 0x0100,
        PassangerDoorsOpen = 0x0200,
        TrunkOpen = 0x0400,
        HoodOpen = 0x0800,
        HandBrake = 0x1000,
        FootBrake = 0x2000,
        EngineWorks = 0x4000,
        HeaterWork = 0x8000, //статус работы вентилятора печки/кондиционера
        EngineOn = 0x00010000, //стадия работы двигателя Run
        CarAlarm = 0x00020000, //статус охраны(Car Alarm)
        CarAlarmOn = 0x00040000, //состояние “Автомобиль на охране” (Car Alarm On)
        EngineKey = 0x00080000, //состояние Двигатель Ключ (1-Key,0-Button)
        EngineStart = 0x00100000, //состояние Двигатель Запуск (1-Start,0-Stop/Run)
        FrontPassengerDoorOpen = 0x00200000, //открыта передняя правая дверь
        RearPassengerDoorsOpen = 0x00400000 //открыта задняя правая дверь
    }

    /// <summary>
    /// One bit per reported value. Bits 0x00400000–0x02000000 are not assigned.
    /// </summary>
    [Flags]
    public enum CanLogEventTypes : uint
    {
        Security = 0x01,
        Odometer = 0x02,
        FuelLevel = 0x04,
        FuelLevelLiters = 0x08,
        FuelExpense = 0x10,
        CrashControl = 0x20,
        MotorHours = 0x40,
        Temperature = 0x80,
        Speed = 0x100,
        Rpm = 0x200,
        Accelerometer = 0x400,
        EngineLoad = 0x800,
        AdBlueLevel = 0x1000,
        Axis1Payload = 0x2000,
        Axis2Payload = 0x4000,
        Axis3Payload = 0x8000,
        Axis4Payload = 0x00010000,
        Axis5Payload = 0x00020000,
        TachoStateDriverCardPresent = 0x00040000,
        TachoStateVehicleMileage = 0x00080000,
        TachoStateTripMileage = 0x00100000,
        TachographDriver1 = 0x00200000,
        TachographDriver1Params = 0x04000000,
        TachographDriver2 = 0x8000000,
        TachographDriver2Params = 0x10000000,

        /// <summary>
        /// Shares the top bit 0x80000000 with CanLogEventExtendedTypes.ExtendedValue. The top bit
        /// needs the uint base, as 0x80000000 does not fit in int.
        /// </summary>
        ExtendedValue = 0x80000000
    }

    /// <summary>
    /// Driver1And2 is Driver1 | Driver2 (0x1 | 0x2 = 0x3), so a test with &amp; works even without
    /// [Flags].
    /// </summary>
    public enum CanLogTachoDriverCards : byte
    {
        None = 0x0,
        Driver1 = 0x1,
        Driver2 = 0x2,
        Driver1And2 = 0x3
    }

    /// <summary>
    /// Modes 0–3 fit in two bits.
    /// </summary>
    public enum CanLogTachoDriverMode : byte
    {
        Recreation = 0x0,
        Presence = 0x1,
        Work = 0x2,
        Drive = 0x3
    }

    public enum CanLogTachoDriverWorkTime : int
    {
        None = 0x0,
        DrivingPeriodWarning15Min = 0x01,
        DrivingPeriodExpired = 0x02,
        DrivingPeriod1Warning15Min = 0x03,
        DrivingPeriod1Warning = 0x03,
        DrivingPeriod2Warning15Min = 0x04,
        DrivingPeriod2Warning = 0x03
    }

    /// <summary>
    /// Single bits 0x01–0x100, with the top bit 0x80000000 set apart.
    /// </summary>
    [Flags]
    public enum CanLogEventExtendedTypes : uint
    {
        CanLogSpecialMachineryMainState = 0x01,
        CanLogSpecialMachineryExtState = 0x02,
        TimeHarvesting = 0x04,
        HarvestedArea = 0x08,
        HarvestPerformance = 0x10,
        HarvestAmount = 0x20,
        GrainMoisture = 0x40,
        ThreshingDrumRpm = 0x80,
        ClearanceThreshingDrum = 0x100,

        ExtendedValue = 0x80000000,

        // No file gives this value; None is 0, no flag.
        None = 0x00
    }

    /// <summary>
    /// Single bits 0x01–0x200, any number of which may be set together.
    /// </summary>
    [Flags]
    public enum CanLogSpecialMachineryExtStates : uint
    {
        BacklashThreshingDrum = 0x01,

        /// <summary>
        /// Зерновой бункер открыт
        /// </summary>
        GrainTankOpen = 0x02,

        /// <summary>
        /// Бункер заполнен до 100%
        /// </summary>
        GrainHopper100 = 0x04,
        /// <summary>
        /// GrainHopper70 and GrainHopper100 are separate bits, so both can be set at once.
        /// </summary>
        GrainHopper70 = 0x08,

        /// <summary>
        /// Засорен фильтр гидрообъемной трансмиссии
        /// </summary>
        CloggedFilterHydraulicOil = 0x10,

        /// <summary>
        /// Низкое давление в гидросистеме
        /// </summary>
        LowOilPressureHydraulicSystem = 0x20,

        /// <summary>
        /// Низкий уровень гидравлического масла
        /// </summary>
        LowHydraulicOilLevel = 0x40,

        /// <summary>
        /// Засорен фильтр гидросистемы торможения
        /// </summary>
        CloggedFilterHydraulicBrakes = 0x80,

        /// <summary>
        /// Молотильный барабан включен
        /// </summary>
        ThreshingDrumTurnedOn = 0x100,

        /// <summary>
        /// Выгрузная труба включена
        /// </summary>
        UnloadingPipeTurnedOn = 0x200
    }

    /// <summary>
    /// The uint base is needed because OverflowSectionHydraulicUnit uses 0x80000000. Bits 0x80,
    /// 0x100, 0x400000 and 0x800000 are unnamed.
    /// </summary>
    [Flags]
    public enum CanLogSpecialMachineryMainStates : uint
    {
        /// <summary>
        /// Щётка включена
        /// </summary>
        BrushTurnedOn = 0x01,

        /// <summary>
        /// Подача воды включена
        /// </summary>
        WaterSupplyTurnedOn = 0x02,

        /// <summary>
        /// Пылесос включен
        /// </summary>
        Hoover = 0x04,

        /// <summary>
        /// Бункер открыт (выгрузка)
        /// </summary>
        UnloadingHopper = 0x08,

        /// <summary>
        /// Мойка высокого давления включена
        /// </summary>
        HighPressureWasher = 0x10,

        /// <summary>
        /// Распыление включено
        /// </summary>
        DispersionTurnedOn = 0x20,

        /// <summary>
        /// Низкий уровень в баке
        /// </summary>
        LowTankLevel = 0x40,
        /// <summary>
        /// This bit is 0x0200, the first in use after 0x40.
        /// </summary>
        LowLevelsWaterTank = 0x0200,

        /// <summary>
        /// Отключение гидравлики
        /// </summary>
        TurningBackHydraulics = 0x0400,

        /// <summary>
        /// Двигатель автономии запущен
        /// </summary>
        StandaloneEngineStarted = 0x0800,

        /// <summary>
        /// Each joystick direction is its own bit (0x1000–0x8000), so two directions can be set
        /// together.
        /// </summary>
        JoystickRight = 0x1000,
        JoystickLeft = 0x2000,
        JoystickForward = 0x4000,
        Joystickbackward = 0x8000,

        /// <summary>
        /// Ошибка выгрузного шнека
        /// </summary>
        UnloadingAugerError = 0x00010000,

        /// <summary>
        /// Оператор отсутствует
        /// </summary>
        OperatorAbsent = 0x00020000,
        CloggingStraw = 0x00040000,
        WaterInFuel = 0x00080000,
        CleaningFanRpms = 0x00100000,
        DrumRpms = 0x00200000,
        CloggedEngineOilFilter = 0x01000000,
        CloggedFuelFilter = 0x02000000,
        CloggedAirFilter = 0x04000000,
        OverheatedHydraulicOilSuspension = 0x08000000,
        OverheatedOilHydraulicRams = 0x10000000,
        EmergencyEngineOilPressure = 0x20000000,
        EmergencyCoolantLevel = 0x40000000,
        OverflowSectionHydraulicUnit = 0x80000000
    }
}

#region CanLogEventTypes

#endregion
