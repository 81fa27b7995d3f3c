/*
 * Bit masks for CAN log data. They cover which event values a record carries, an extended event
 * set, and the state words for security, warning lamps and special machinery. A value has to be
 * read with the enum that its field belongs to, because the same bit number carries a different
 * name in each one. CanLogEventTypes and CanLogEventExtendedTypes both place ExtendedValue on bit
 * 31, well apart from their ordinary bits. All members are flags and may be combined with |,
 * except for the low security codes noted below.
 */
namespace GALVETIX.Swift.Messages.SwiftV2.Messages.ElApplicationsMessages.CanLog.Enums
{
    [System.Flags]
    public enum CanLogEventTypes : uint
    {
        /// <summary>
        /// Bits 0 to 22 each name one event value, bits 23 to 30 are unused, and bit 31 is
        /// ExtendedValue. For example, Odometer | Speed = 2 + 256 = 258.
        /// </summary>
        Security = (1 << 0),
        Odometer = (1 << 1),
        FuelLevelPrecents = (1 << 2),
        FuelLevelLiters = (1 << 3),
        FuelExpence = (1 << 4),

        //Технологический пакет безопасности
        CrashControl = (1 << 5),
        MotorHours = (1 << 6),
        Temperature = (1 << 7),
        Speed = (1 << 8),
        Rpm = (1 << 9),
        Accelerometer = (1 << 10),
        EngineLoad = (1 << 11),
        AdBlueLevel = (1 << 12),
        Axis1Payload = (1 << 13),
        Axis2Payload = (1 << 14),
        Axis3Payload = (1 << 15),
        Axis4Payload = (1 << 16),
        Axis5Payload = (1 << 17),
        TachographParameters = (1 << 18),
        TachographDriver1 = (1 << 19),
        TachographDriver1Params = (1 << 20),
        TachographDriver2 = (1 << 21),
        TachographDriver2Params = (1 << 22),
        /// <summary>
        /// 1u &lt;&lt; 31 is 0x80000000. The u keeps the shift unsigned: 1 &lt;&lt; 31 is the
        /// negative int constant int.MinValue, which a uint member cannot take.
        /// </summary>
        ExtendedValue = (1u << 31)
    }
    [System.Flags]
    public enum CanLogEventExtendedTypes : uint
    {
        /// <summary>
        /// Only bits 0 to 8 are named, with ExtendedValue on bit 31. All nine ordinary bits
        /// together give 0x1FF.
        /// </summary>
        CanLogSpecialMachineryMainState = (1 << 0),
        CanLogSpecialMachineryExtState = (1 << 1),
        TimeHarvesting = (1 << 2),
        HarvestedArea = (1 << 3),
        HarvestPerformance = (1 << 4),
        HarvestAamount = (1 << 5),
        GrainMoisture = (1 << 6),
        TthreshingDrumRpms = (1 << 7),
        ClearanceThreshingDrum = (1 << 8),
        ExtendedValue = (1u << 31)
    }
    [System.Flags]
    public enum CanLogSequrityStates : uint
    {
        /// <summary>
        /// The low three bits hold codes that are not single bits. TrunckUnlockedRemote is 3 =
        /// LockedRemote | UnlockedRemote, CarAlarmReinit is 4 (bit 2), and Sleep is 7 (all three
        /// bits). So HasFlag(LockedRemote) is also true for 3 and 7; to tell these codes apart,
        /// compare (value &amp; 7) with each of them. Bits 3 to 7 are unused, and the door, brake
        /// and engine flags start at bit 8.
        /// </summary>
        LockedRemote = (1 << 0),
        UnlockedRemote = (1 << 1),
        TrunckUnlockedRemote = 3,
        CarAlarmReinit = 4,
        Sleep = 7,
        DriverDoorOpen = (1 << 8),
        PassangerDoorsOpen = (1 << 9),
        TrunkOpen = (1 << 10),
        HoodOpen = (1 << 11),
        HandBrake = (1 << 12),
        FootBrake = (1 << 13),
        EngineWork = (1 << 14),
        HeaterWork = (1 << 15),
        EngineOn = (1 << 16),
        CarAlarm = (1 << 17),
        CarAlarmOn = (1 << 18),
        EngineKey = (1 << 19),
        EngineStart = (1 << 20),
        FrontPassengerDoorOpen = (1 << 21),
        RearPassengerDoorsOpen = (1 << 22),
    }
    [System.Flags]
    public enum CanLogCrashControlStates : uint
    {
        //Show
        RightSeatBelt                                   = (1 << 6),
        LeftSeatBelt                                    = (1 << 7),
        GlowPlugsOn                                     = (1 << 9),
        CheckAirFilter                                  = (1 << 10),
        EpcWarning                                      = (1 << 11),
        ParkingLigths                                   = (1 << 12),
        HeadLigths                                      = (1 << 13),
        BeamHeadLigths                                  = (1 << 14),

        CheckEngine                                     = (1 << 16),
        CheckLamps                                      = (1 << 17),
        CheckWeels                                      = (1 << 18),
        CheckBrakes                                     = (1 << 19),
        Warning                                         = (1 << 20),

        //Critical
        CheckAbs                                        = (1 << 21),
        LowFuleLevel                                    = (1 << 22),
        Error                                           = (1 << 24),
        LowOilPressure                                  = (1 << 25),
        EngineOverheat                                  = (1 << 26),
        BrakesError                                     = (1 << 27),
        AccumulatorChargerError                         = (1 << 28),
        AirbagsError                                    = (1 << 29)
    }

    [System.Flags]
    public enum CanLogSpecialMachineryMainStates : uint
    {
        //Основное состояние
        BrushTurnedOn                                   = (1 << 0),
        WaterSupplyTurnedOn                             = (1 << 1),
        Hoover                                          = (1 << 2),
        UnloadingHopper                                 = (1 << 3),
        HighPressureWasher                              = (1 << 4),
        DispersionTurnedOn                              = (1 << 5),
        LowTankLevel                                    = (1 << 6),
        LowLevelsWaterTank                              = (1 << 9),
        TurningBackHydraulics                           = (1 << 10),
        StandaloneEngineStarted                         = (1 << 11),
        JoystickRight                                   = (1 << 12),
        JoystickLeft                                    = (1 << 13),
        JoystickForward                                 = (1 << 14),
        Joystickbackward                                = (1 << 15),
        UnloadingAugerError                             = (1 << 16),
        OperatorAbsent                                  = (1 << 17),
        CloggingStraw                                   = (1 << 18),
        WaterInFuel                                     = (1 << 19),
        CleaningFanRpms                                 = (1 << 20),
        DrumRpms                                        = (1 << 21),
        CloggedEngineOilFilter                          = (1 << 24),
        CloggedFuelFilter                               = (1 << 25),
        CloggedAirFilter                                = (1 << 26),
        OverheatedHydraulicOilSuspension                = (1 << 27),
        OverheatedOilHydraulicRams                      = (1 << 28),
        EmergencyEngineOilPressure                      = (1 << 29),
        EmergencyCoolantLevel                           = (1 << 30),
        OverflowSectionHydraulicUnit                    = (1u << 31)
    }

    [System.Flags]
    public enum CanLogSpecialMachineryExtStates : uint
    {
        /// <summary>
        /// Ten single bits, 0 to 9; all ten together give 0x3FF. C# allows the trailing comma after
        /// the last member.
        /// </summary>
        BacklashThreshingDrum
            = (1 << 0)
            , GrainTankOpen
            = (1 << 1)
            , GrainHopper100
            = (1 << 2)
            , GrainHopper70
            = (1 << 3)
            , CloggedFilterHydraulicOil
            = (1 << 4)
            , LowOilPressureHydraulicSystem
            = (1 << 5)
            , LowHydraulicOilLevel
            = (1 << 6)
            , CloggedFilterHydraulicBrakes
            = (1 << 7)
            , ThreshingDrumTurnedOn          
            = (1 << 8)
            , UnloadingPipeTurnedOn 
            = (1 << 9),
    }
}
