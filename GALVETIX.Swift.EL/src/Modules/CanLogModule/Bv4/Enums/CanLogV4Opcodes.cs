
/*
 * Signed 16-bit opcodes for the CAN log protocol, in three ranges: measurement codes from 0x31 to
 * 0x9B, flag groups from 0x1010 to 0x1070, and system commands at 0x200C and from 0x2401. All of
 * them fit below 0x7FFF, the top of short, and a code above that would not compile with this base
 * type.
 */
namespace GALVETIX.Swift.EL.Modules.CanLogModule.Bv4.Enums
{
    public enum CanLogV4Opcodes : short
    {
        MotorHours = 0x31,
        MotorHoursCtr = 0x32,
        /// <summary>
        /// Each CmdSet code is its counter code plus 0x400: 0x32 + 0x400 = 0x432, and likewise
        /// 0x434 and 0x436.
        /// </summary>
        CmdSetMotorHoursCtr = 0x432,
        Odometer = 0x33,
        OdometerCtr = 0x34,
        CmdSetOdometerCtr = 0x434,
        FuelExpense = 0x35,
        FuelExpenseCtr = 0x36,
        CmdSetFuelExpenseCtr = 0x436,
        FuelLevelP = 0x37,
        FuelLevelL = 0x38,
        Rpm = 0x39,
        Temperature = 0x3A,
        Speed = 0x3B,
        /// <summary>
        /// The axis payloads are consecutive, so axis n is Axis1Payload + (n - 1); for axis 4 that
        /// is 0x3C + 3 = 0x3F.
        /// </summary>
        Axis1Payload = 0x3C,
        Axis2Payload = 0x3D,
        Axis3Payload = 0x3E,
        Axis4Payload = 0x3F,
        Axis5Payload = 0x40,
        MomentaryFuelExpense = 0x42,
        AdBlueLevelP = 0x43,
        AdBlueLevelL = 0x44,

        TimeHarvesting = 0x46,
        HarvestedArea = 0x47,
        HarvestPerformance = 0x48,
        HarvestAmount = 0x49,
        GrainMoisture = 0x4A,
        Accelerometer = 0x4B,
        EngineLoad = 0x4C,
        ThreshingDrumRpm = 0x4D,
        ClearanceThreshingDrum = 0x4E,
        RetarderLoad = 0x4F,

        /// <summary>
        /// The service codes run from 0x51 to 0x56: three distance entries, then three day entries
        /// in the same to, exceed, from order.
        /// </summary>
        DistanceToService = 0x51,
        ServiceDistanceExceed = 0x52,
        DistanceFromService = 0x53,
        DaysToService = 0x54,
        ServiceDateExceed = 0x55,
        DaysFromService = 0x56,

        BatteryTemperature = 0x6E,
        BatteryCharge = 0x6F,
        BoomAngle = 0x70,
        BoomRotation = 0x71,
        BoomLength = 0x72,
        BoomCaretDistance = 0x73,
        BoomHeight = 0x74,
        WaterLevelInFireTank = 0x75,
        FoamLevelInFireTank = 0x76,
        PressureInFirePump = 0x77,
        WindSpeed = 0x78,
        OutdoorTemperature = 0x79,
        DrillSpeed = 0x7A,
        BatteryVoltage = 0x7C,
        CargoWeight = 0x94,

        PowerReserve = 0x9A, //for tachogaph
        VehicleWeight = 0x9B, //for tachograph

        PowerReserveElectric = 0x9A, //for tachograph

        //
        //managment section
        //

        CanConnectionFlags = 0x1010,

        /// <summary>
        /// The flag groups step by 0x10, from CanConnectionFlags at 0x1010 to TanksFlags at 0x1070.
        /// </summary>
        SecurityFlags = 0x1020,

        StateFlags = 0x1030,
        IndicatorsFlags = 0x1040,
        AgriculturalVehicleFlags = 0x1050,
        MunicipalVehicleFlags = 0x1060,
        TanksFlags = 0x1070,

        //
        //system section
        //
        BootLoaderData = 0x200C,
        ReadWriteProgram = 0x2401,
        Error = 0x240A,
        SetInterval = 0x240F,
        /// <summary>
        /// ReadVersion, ReadDeviceId and ReadProgramDate are consecutive at 0x2420 to 0x2422; the
        /// other system codes are listed out of numeric order.
        /// </summary>
        ReadVersion = 0x2420,
        ReadDeviceId = 0x2421,
        ReadProgramDate = 0x2422,
        MainProgramData = 0x2406,
        Reset = 0x2405
    }
}
