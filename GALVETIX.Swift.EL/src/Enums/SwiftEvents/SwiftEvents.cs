namespace GALVETIX.Swift.EL.Enums.SwiftEvents
{
    #region Enum TEvent

    /// <summary>
    /// Byte ids. UserEvent1–4 (16–19) must stay equal to UserEvents and TEventID. InputPin and
    /// OutputPin (144, 145) are listed out of numeric order.
    /// </summary>
    public enum TEvent : byte
    {
        Gps = 0,

        MaxParkingTime = 5,
        ManDown = 6,
        NoMovement = 7,

        //сброшены показания акселерометра после установки датчика движения
        TAccelerometerReset = 8,

        //сработал датчик удара
        CrashDetected = 10,
        LoneWorker = 11,

        //сработал вход i, где i - это смещение внутри соответствующей битовой маски состояния входов
        InputPin = 144,

        //сработал выход i, где i - это смещение внутри соответствующей битовой маски состояния выходов
        OutputPin = 145,

        //пользовательское событие
        UserEvent1 = 16,
        UserEvent2 = 17,
        UserEvent3 = 18,
        UserEvent4 = 19,

        //отладочный дамп данных
        VarLenDebugData = 148,

        //принято сообщение, данные лежат в буфере RxBuf
        ReceivedReport = 151,

        // The alarm choices of 007's send-alarm action. No file gives their ids; they follow the
        // last one, in the order the callers list them.
        SetLightsOn = 152,
        SetLightsOff = 153,
        ButtonActivated = 154,
        SetChannel = 155,
    }

    #endregion

    #region Enum TEventID

    //события без параметров
    public enum TEventID : byte
    {
        UserEvent1 = 16,
        UserEvent2 = 17,
        UserEvent3 = 18,
        UserEvent4 = 19,

        //отладочный дамп данных
        VarLenDebugData = 148,

        //принято сообщение, данные лежат в буфере RxBuf
        ReceivedReport = 151
    }

    //события с параметрами
    public enum TEventW2ParamID : byte
    {
        /// <summary>
        /// These must stay equal to UserEvents.UserEventW2Param1–4 (136–139).
        /// </summary>
        TUserEventW2Param1 = 136,
        TUserEventW2Param2 = 137,
        TUserEventW2Param3 = 138,
        TUserEventW2Param4 = 139,

        ExtendedEvent = 140,

        //Indoor Report data
        TIndoorData = 147
    }

    //события с параметрами
    public enum TEventWParamID : byte
    {
        /// <summary>
        /// UserEventWParam1–4 (132–135) must stay equal to UserEvents.UserEventWParam1–4.
        /// </summary>
        TBatteryDischarge = 130,
        TObFun = 131,
        UserEventWParam1 = 132,
        UserEventWParam2 = 133,
        UserEventWParam3 = 134,
        UserEventWParam4 = 135
    }

    #endregion
}
