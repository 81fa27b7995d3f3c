namespace GALVETIX.Shared.Swift.Event
{
    /// <summary>
    /// Event codes stored in one byte, so every value must stay within 0..255. Members up to
    /// LoneWorker take implicit values that count on from StartOfTheDevice = 0, which puts
    /// CrashDetected at 10 and LoneWorker at 11. Adding, removing or reordering any member in that
    /// stretch shifts every later code. The members after it carry explicit values, so their order
    /// in the file does not matter: TFuel (146) appears after FormsData (149), and UserEvent1..4
    /// (16..19) appear last. The numbers fall into groups: 0..11, then user events 16..19, then
    /// system and battery events 128..130, then user events with parameters 132..139, then pin,
    /// fuel and data events 144..149. Casting a byte outside these values still gives a
    /// SwiftEventTypes, just without a name, so a switch or lookup over received codes needs a
    /// default branch. A new explicit value must not repeat an existing one, or two names will
    /// share one code.
    /// </summary>
    public enum SwiftEventTypes : byte
    {
        /// <summary>
        /// 0	 
        /// Включение питания. - Start of the device.
        /// </summary>
        StartOfTheDevice = 0,
        /// <summary>
        /// 1	 
        /// Потеря GPS/ГЛОНАСС сигнала. - The GPS/GLONASS signal is lost.
        /// </summary>
        GpsIsLost,
        /// <summary>
        ///  2	 
        ///  Появление GPS/ГЛОНАСС сигнала. - Availability of the GPS/GLONASS signal
        /// </summary>
        GpsIsFound,
        /// <summary>
        /// 3	 
        /// Потеря связи с радиомодемом. - The GPRS link is lost.
        /// </summary>
        RadioIsNotAccessible,
        /// <summary>
        /// 4	 
        /// Восстановление связи с радиомодемом. - Availability of the GPRS link
        /// </summary>
        RadioIsAccessible,
        /// <summary>
        /// 5	 
        /// Превышение времени стоянки. - Parking MAX Time event activated
        /// </summary>
        MaxParkingTime,
        /// <summary>
        /// 6	 
        /// </summary>
        ManDown,
        /// <summary>
        /// 7	 
        /// </summary>
        NoMovement,
        /// <summary>
        /// 8	 
        /// </summary>
        TAccelerometerReset,
        /// <summary>
        /// 9	 
        /// </summary>
        TShutDownOfTheDevice,
        /// <summary>
        /// Крен. 
        /// </summary>
        CrashDetected,
        /// <summary>
        /// 11
        /// </summary>
        LoneWorker,
        /// <summary>
        ///  0x80
        ///  ошибка системного таймера
        /// </summary>
        SystemTimeError = 128, //0x80
        /// <summary>
        /// 0x81
        ///   коррекция системного таймера
        /// </summary>
        TimeCorrection = 129, //0x81
        /// <summary>
        /// 0x82
        ///  батарея разряжена
        /// </summary>
        BatteryDischarge = 130, //0x82
        /// <summary>
        /// 0x90
        ///   изменение состояния входного контакта
        /// </summary>
        InputPinState = 144, //0x90
        /// <summary>
        /// 0x91
        ///  изменение состояния выходного контакта
        /// </summary>
        OutputPinState = 145, //0x91
        /// <summary>
        /// 0x93
        /// </summary>
        IndoorData = 147, //0x93
        /// <summary>
        /// 0x94
        ///  варлен данные
        /// </summary>
        VarLenData = 148, //0x94
        /// <summary>
        /// 0x95
        ///   данные форм
        /// </summary>
        FormsData = 149, //0x95
        /// <summary>
        /// 0x92
        ///   датчик уровня топлива
        /// </summary>
        TFuel = 146, //0x92
        /// <summary>
        /// 0x10
        /// пользовательское событие 1 
        /// </summary>
        UserEvent1 = 16, 
        /// <summary>
        /// 0x11
        /// пользовательское событие 2
        /// </summary>
        UserEvent2 = 17, //0x11
        /// <summary>
        /// 0x12
        /// пользовательское событие 3 
        /// </summary>
        UserEvent3 = 18, //0x12
        /// <summary>
        /// 0x13
        /// пользовательское событие 4 
        /// </summary>
        UserEvent4 = 19, //0x13
        /// <summary>
        /// 0x84
        /// пользовательское событие типа W1
        /// </summary>
        UserEventWParam1 = 132, //0x84
        /// <summary>
        /// 0x85
        /// пользовательское событие типа W1 
        /// </summary>
        UserEventWParam2 = 133, //0x85
        /// <summary>
        /// 0x86
        /// пользовательское событие типа W1 
        /// </summary>
        UserEventWParam3 = 134, //0x86
        /// <summary>
        /// 0x87
        /// пользовательское событие типа W1
        /// </summary>
        UserEventWParam4 = 135, //0x87
        /// <summary>
        /// 0x88
        /// пользовательское событие типа W2
        /// </summary>
        UserEventW2Param1 = 136, //0x88
        /// <summary>
        /// 0x89
        /// пользовательское событие типа W2 
        /// </summary>
        UserEventW2Param2 = 137, //0x89
        /// <summary>
        /// 0x8A
        ///  пользовательское событие типа W2
        /// </summary>
        UserEventW2Param3 = 138, //0x8A
        /// <summary>
        /// 0x8B
        /// пользовательское событие типа W2 
        /// </summary>
        UserEventW2Param4 = 139, //0x8B
    }
}
