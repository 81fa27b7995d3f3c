/*
 * Numeric ids for global variables, plus byte-sized subsets for user variables and user events.
 * Every value is set explicitly and members are not declared in numeric order, so the numbers, not
 * the member positions, are what count. Members under EventFields carry
 * AllowInSwiftEventCollection, which names the event collection types each field may appear in;
 * each of these members names SwiftElHandlersPoolCollection plus at least one more specific
 * collection. TUserVariable repeats TGlobalVariable's user-variable numbers, and UserEvents
 * repeats the user-event ids of the event enums, so a cast by number lands on the like-named
 * member.
 */
namespace GALVETIX.Swift.EL.Enums.GlobalVariable
{
    #region Enum TGlobalVariable

    /// <summary>
    /// Backed by int, because members above 255 rule out a byte base: TxContactType at 256 through
    /// the Modbus entries, and MenuEntryID at 272. C# accepts two members with the same value
    /// without error, so any new number must be checked against all existing ones, including those
    /// declared out of order such as 102 to 107 and 272.
    /// </summary>
    public enum TGlobalVariable
    {
        /// <summary>
        /// Values 0 to 7 hold two odometers, two timer counters and four user variables; 8 is
        /// unused, and the next block starts at 9.
        /// </summary>
        Odometer1 = 0,
        Odometer2 = 1,
        TimerCounter1 = 2,
        TimerCounter2 = 3,
        UserVariable1 = 4,
        UserVariable2 = 5,
        UserVariable3 = 6,
        UserVariable4 = 7,

        CurInputPinsFlags = 9,
        CurOutputPinsFlags = 10,
        SystemTimerCounter = 11,

        /// <summary>
        /// The tilt values sit at 102 to 104 and 107 although they are declared here; 105 and 106
        /// belong to RxDataSource and RxDataLength, so TiltRef cannot take 105.
        /// </summary>
        TiltX = 102,
        TiltY = 103,
        TiltZ = 104,
        TiltRef = 107,
        /// <summary>
        /// The acceleration axes are 12 to 14, directly after SystemTimerCounter at 11, and the
        /// squared values follow at 15 to 17.
        /// </summary>
        AccelerationX = 12,
        AccelerationY = 13,
        AccelerationZ = 14,

        SqrAcceleration = 15,
        SqrDeltaAcceleration = 16,
        PeakSqrAcceleration = 17,

        /// <summary>
        /// Values 18 to 26 run without gaps through the radio and buffer-offset entries up to
        /// IpProtocolSenderId.
        /// </summary>
        LastActiveRadio = 18,
        LastRssiLevel = 19,
        RxRemoteAddress = 20,

        RxRemotePort = 21,
        TxBufOffset = 22,
        RxBufOffset = 23,

        UserDataBufOffset = 24,

        MainRadioID = 25,

        IpProtocolSenderId = 26,

        // No file gives this value; the length of the received data takes the next number after
        // IpProtocolSenderId (017's base mode reads it).
        RxReceivedDataLength = 27,

        /// <summary>
        /// The GPS entries take 64 to 69; 28 to 63 and 70 to 101 are unused.
        /// </summary>
        GpsStatus = 64,
        Speed = 65,
        Direction = 66,
        InfoTimeElement = 67,
        LatitudeElement = 68,
        LongitudeElement = 69,

        #region EventFields

        /// <summary>
        /// RxDataSource and RxDataLength are the only members allowed in three collections: beside
        /// the pool, they list both the received-data and the received-event-message collections.
        /// </summary>
        [Conditions.AllowInSwiftEventCollection(
            typeof (GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections.SwiftElHandlersPoolCollection),
            typeof (GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections.SwiftElReceivedDataEventHandlersCollection),
            typeof (GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections.SwiftElReceivedEventMsgHandlersCollection))]
        RxDataSource = 105,
        [Conditions.AllowInSwiftEventCollection(
            typeof (GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections.SwiftElHandlersPoolCollection),
            typeof (GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections.SwiftElReceivedDataEventHandlersCollection),
            typeof (GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections.SwiftElReceivedEventMsgHandlersCollection))]
        RxDataLength = 106,

        /// <summary>
        /// ReasonStatusChange at 111 uses the radio status collection but sits apart from the
        /// status groups, which start at 160.
        /// </summary>
        [Conditions.AllowInSwiftEventCollection(typeof (GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections.SwiftElHandlersPoolCollection),
            typeof (GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections.RadioStatusBrdcstHandlersCollection))]
        ReasonStatusChange = 111,

        /// <summary>
        /// PuiID, PuiState and MenuEntryID share the physical user input collection. MenuEntryID is
        /// 272, the largest value in the enum, even though it is declared among the 100s.
        /// </summary>
        [Conditions.AllowInSwiftEventCollection(typeof (GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections.SwiftElHandlersPoolCollection),
            typeof (GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections.SwiftPhysicalUserInputHandlersCollection))]
        PuiID = 112,
        [Conditions.AllowInSwiftEventCollection(typeof (GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections.SwiftElHandlersPoolCollection),
            typeof (GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections.SwiftPhysicalUserInputHandlersCollection))]
        PuiState = 113,

        [Conditions.AllowInSwiftEventCollection(typeof (GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections.SwiftElHandlersPoolCollection),
            typeof (GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections.SwiftPhysicalUserInputHandlersCollection))]
        MenuEntryID = 272,

        /// <summary>
        /// From here the event groups start on multiples of 16 (128, 144, 160, 176, 192, 208, 224,
        /// 240 and 256), and members are numbered upward inside each group.
        /// </summary>
        [Conditions.AllowInSwiftEventCollection(typeof (GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections.SwiftElHandlersPoolCollection),
            typeof (GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections.SwiftElReceivedEventMsgHandlersCollection))]
        EventId = 128,
        [Conditions.AllowInSwiftEventCollection(typeof (GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections.SwiftElHandlersPoolCollection),
            typeof (GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections.SwiftElReceivedEventMsgHandlersCollection))]
        EventParam1 = 129,
        [Conditions.AllowInSwiftEventCollection(typeof (GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections.SwiftElHandlersPoolCollection),
            typeof (GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections.SwiftElReceivedEventMsgHandlersCollection))]
        EventParam2 = 130,

        /// <summary>
        /// The four Bcon fields take 144 to 147 and are the only members allowed in
        /// SwiftBconHandlersCollection.
        /// </summary>
        [Conditions.AllowInSwiftEventCollection(typeof (GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections.SwiftElHandlersPoolCollection),
            typeof (GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections.SwiftBconHandlersCollection))]
        BconId = 144,
        [Conditions.AllowInSwiftEventCollection(typeof (GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections.SwiftElHandlersPoolCollection),
            typeof (GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections.SwiftBconHandlersCollection))]
        BconRssi = 145,
        [Conditions.AllowInSwiftEventCollection(typeof (GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections.SwiftElHandlersPoolCollection),
            typeof (GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections.SwiftBconHandlersCollection))]
        BconTxPower = 146,
        [Conditions.AllowInSwiftEventCollection(typeof (GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections.SwiftElHandlersPoolCollection),
            typeof (GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections.SwiftBconHandlersCollection))]
        BconTimeStamp = 147,

        #region WifiEvents

        [Conditions.AllowInSwiftEventCollection(typeof (GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections.SwiftElHandlersPoolCollection),
            typeof (GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections.RadioStatusBrdcstHandlersCollection))]
        WifiStatus = 160,

        #endregion

        #region MototrboEvents

        [Conditions.AllowInSwiftEventCollection(typeof (GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections.SwiftElHandlersPoolCollection),
            typeof (GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections.RadioStatusBrdcstHandlersCollection))]
        CallState = 176,
        [Conditions.AllowInSwiftEventCollection(typeof (GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections.SwiftElHandlersPoolCollection),
            typeof (GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections.RadioStatusBrdcstHandlersCollection))]
        CallType = 177,
        [Conditions.AllowInSwiftEventCollection(typeof (GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections.SwiftElHandlersPoolCollection),
            typeof (GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections.RadioStatusBrdcstHandlersCollection))]
        CallRadioAddress = 178,
        [Conditions.AllowInSwiftEventCollection(typeof (GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections.SwiftElHandlersPoolCollection),
            typeof (GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections.RadioStatusBrdcstHandlersCollection))]
        CallGroup = 179,

        [Conditions.AllowInSwiftEventCollection(typeof (GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections.SwiftElHandlersPoolCollection),
            typeof (GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections.RadioStatusBrdcstHandlersCollection))]
        Zone = 192,
        [Conditions.AllowInSwiftEventCollection(typeof (GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections.SwiftElHandlersPoolCollection),
            typeof (GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections.RadioStatusBrdcstHandlersCollection))]
        Channel = 193,

        /// <summary>
        /// VolumeData and TransmitPowerLevel each fill a group of 16 on their own, at 208 and 224.
        /// </summary>
        [Conditions.AllowInSwiftEventCollection(typeof (GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections.SwiftElHandlersPoolCollection),
            typeof (GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections.RadioStatusBrdcstHandlersCollection))]
        VolumeData = 208,

        [Conditions.AllowInSwiftEventCollection(typeof (GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections.SwiftElHandlersPoolCollection),
            typeof (GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections.RadioStatusBrdcstHandlersCollection))]
        TransmitPowerLevel = 224,

        /// <summary>
        /// The battery fields take 240 to 242; the next group starts at 256, past the byte range.
        /// </summary>
        [Conditions.AllowInSwiftEventCollection(typeof (GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections.SwiftElHandlersPoolCollection),
            typeof (GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections.RadioStatusBrdcstHandlersCollection))]
        BatteryState = 240,
        [Conditions.AllowInSwiftEventCollection(typeof (GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections.SwiftElHandlersPoolCollection),
            typeof (GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections.RadioStatusBrdcstHandlersCollection))]
        BatteryCharge = 241,
        [Conditions.AllowInSwiftEventCollection(typeof (GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections.SwiftElHandlersPoolCollection),
            typeof (GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections.RadioStatusBrdcstHandlersCollection))]
        BatteryVoltage = 242,

        #endregion

        #region OtherEvents

        /// <summary>
        /// TxContactType and TxContactId, at 256 and 257, are the first event fields whose values
        /// do not fit in a byte.
        /// </summary>
        [Conditions.AllowInSwiftEventCollection(typeof (GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections.SwiftElHandlersPoolCollection),
            typeof (GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections.RadioStatusBrdcstHandlersCollection))]
        TxContactType = 256,
        [Conditions.AllowInSwiftEventCollection(typeof (GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections.SwiftElHandlersPoolCollection),
            typeof (GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections.RadioStatusBrdcstHandlersCollection))]
        TxContactId = 257,

        #endregion

        #endregion,

        // No file gives these values; they follow the last one, in the order the callers use them.
        ModbusRegisterCurrentStatus = 258,
        /// <summary>
        /// The four Modbus register entries, 258 to 261, carry no AllowInSwiftEventCollection
        /// attribute, unlike the event fields before them.
        /// </summary>
        ModbusRegisterPrevValue = 259,
        ModbusRegisterCurrentValue = 260,
        ModbusRegisterPrevStatus = 261
    }

    #endregion

    #region UserVariableOffsetsEnumerator

    /// <summary>
    /// A byte-backed copy of the user-variable ids 4 to 7, so
    /// (TGlobalVariable)TUserVariable.UserVariable3 is TGlobalVariable.UserVariable3, value 6.
    /// </summary>
    public enum TUserVariable : byte
    {
        UserVariable1 = 4,
        UserVariable2 = 5,
        UserVariable3 = 6,
        UserVariable4 = 7
    }

    #endregion

    #region UserEventOffsetsEnumerator

    /// <summary>
    ///   User events without params
    /// </summary>
    public enum UserEvents : byte
    {
        /// <summary>
        /// Values 16 to 19 match UserEvent1 to UserEvent4 in TEvent and TEventID, so a cast keeps
        /// the same event.
        /// </summary>
        UserEvent1 = 16,
        UserEvent2 = 17,
        UserEvent3 = 18,
        UserEvent4 = 19,

        /// <summary>
        ///   User events w param without bitmask
        /// </summary>
        UserEventWParam1 = 132,
        /// <summary>
        /// Values 132 to 135 match UserEventWParam1 to UserEventWParam4 in TEventWParamID, which
        /// also uses 130 and 131 for other events.
        /// </summary>
        UserEventWParam2 = 133,
        UserEventWParam3 = 134,
        UserEventWParam4 = 135,

        /// <summary>
        ///   User events w2 param without bitmask
        /// </summary>
        UserEventW2Param1 = 136,
        /// <summary>
        /// Values 136 to 139 match TUserEventW2Param1 to TUserEventW2Param4 in TEventW2ParamID; 20
        /// to 131 and everything above 139 hold no user event here.
        /// </summary>
        UserEventW2Param2 = 137,
        UserEventW2Param3 = 138,
        UserEventW2Param4 = 139
    }

    #endregion
}
