/*
 * Defines the numeric codes and bit masks for the Swift protocol as enums. These cover protocol
 * selection flags, GPS packet content flags, message type bytes, form kinds, device event codes,
 * and input and output pin masks. The [Flags] enums are meant to be OR-ed together and tested bit
 * by bit. The rest are matched one value at a time.
 */
using System;
namespace GALVETIX.Swift.Proto.Enums
{
    [Flags]
    public enum ProtocolType : uint
    {
        /// <summary>
        /// RAW is zero, so it means no protocol bit is set, and HasFlag(RAW) is true for every
        /// value.
        /// </summary>
        RAW = 0,
        ARS = 1<<0,
        TLM = 1 << 1,
        TMS = 1 << 2,
        GPS = 1 << 3,
        XNL = 1 << 4,
        ICMP= 1 << 6,
        SPRITE = 1 << 7,
        RETR = 1 << 8,
        PN = 1 << 9,
        KTERM = 1 << 10,            
        IC_F1721D = 1 << 11,
        UDATA = 1 << 12,
        NVX = 1 << 13,
        NSP = 1 << 14,
        XRT = 1 << 15,
        FS5000 = 1 << 16,
        SWIFT = 1 << 17,
        G4S = 1 << 18,
        MNIS = 1 << 19,
        DDMS_AUTH = 1<<20,
        SWD = 1<<21
    }

    [Flags]
    public enum GPSElements : byte
    {
        /// <summary>
        /// GPS_ELEMENT_2D is zero, so 2D is shown by bit 3 being clear, not by a bit of its own.
        /// The four low bits combine: for example, 3D with RADIUS gives 0x08 | 0x01 = 0x09.
        /// </summary>
        GPS_ELEMENT_2D          = 0b00000000,   //Пакеты без высоты (координаты 2d)
        GPS_ELEMENT_3D          = 0b00001000,   //Пакеты с высотой
        GPS_ELEMENT_CONLEVEL    = 0b00000100,   //Пакеты с конфиденциальностью. 
        GPS_ELEMENT_SPEED_DIRECT= 0b00000010,   //Пакеты с параметрами движения 
        GPS_ELEMENT_RADIUS      = 0b00000001,   //Пакеты с точностью
        /// <summary>
        /// These two values share bit 7, so NOREVERT also passes a HasFlag(REVERT) test (0xC0 &amp;
        /// 0x80 = 0x80). They repeat the report codes in SwiftMessageType.
        /// </summary>
        MIXEDDATA_REPORT_REVERT = 0b10000000,
        MIXEDDATA_REPORT_NOREVERT = 0b11000000
    }
    /// <summary>
    /// This enum is not [Flags], and the low four bits of every value are zero.
    /// </summary>
    public enum SwiftMessageType : byte
    {
        MIXEDDATA_REQUEST   = 0b01110000,
        MIXEDDATA_REPLY     = 0b10110000,
        MIXEDDATA_REPORT_NOREVERT = 0b11000000,
        MIXEDDATA_REPORT_REVERT = 0b10000000,
        MIXED_GETSET_REQUEST= 0b10100000,
        MIXED_GETSET_REPLY  = 0b11100000,
        PROGRAM_REQUEST     = 0b01010000,
        PROGRAM_REPLY       = 0b10010000
    }

    public enum SwiftFormType : byte
    {
        /// <summary>
        /// Values start at 1, so default(SwiftFormType), which is 0, matches no member.
        /// </summary>
        Simple=1,
        Editable=2
    }
    /// <summary>
    /// Типы событий от FORM устройства
    /// </summary>
    public enum SwiftEventType : byte   //Типы событий 
    {
        StartOfTheDevice= 0x00,

        GpsIsLost       = 0x01,
        GpsIsFound      = 0x02,
        RadioIsNotAccessible = 0x03,

        RadioIsAccessible = 0x04,
        MaxParkingTime  = 0x05,
        ManDown         = 0x06,
        NoMovement      = 0x07,
        TAccelerometerReset = 0x08,
        TShutDownOfTheDevice = 0x09,
        CrashDetected   = 0x0A,
        LoneWorker      = 0x0B,
        SystemTimeError = 0x80,
        TimeCorrection  = 0x81,
        BatteryDischarge = 0x82,
        InputPinState   = 0x90,
        OutputPinState  = 0x91,
        IndoorData      = 0x93,
        VarLenData      = 0x94,
        FormsData       = 0x95,         //Данные от форм
        TFuel           = 0x92,

        /// <summary>
        /// Each user event group runs in four consecutive codes, so the fourth member is the first
        /// plus 3.
        /// </summary>
        UserEvent1      = 0x10,
        UserEvent2      = 0x11,
        UserEvent3      = 0x12,
        UserEvent4      = 0x13,

        UserEventWParam1 = 0x84,
        UserEventWParam2 = 0x85,
        UserEventWParam3 = 0x86,
        UserEventWParam4 = 0x87,

        UserEventW2Param1 = 0x88,
        UserEventW2Param2 = 0x89,
        UserEventW2Param3 = 0x8A,
        UserEventW2Param4 = 0x8B
    }

    /// <summary>
    /// Типы входных пинов с битовой маской. PinIgn sits between Pin12 and Pin13, so the pin
    /// number is not the bit position.
    /// </summary>
    [Flags]
    public enum SwiftInputPins : uint
    {
        /// <summary>
        /// From Pin1 to Pin12, pin N sits at bit N. For example, Pin1 | Pin12 = 0x1002.
        /// </summary>
        Pin12V = 1 << 0,
        Pin1 = 1 << 1,
        Pin2 = 1 << 2,
        Pin3 = 1 << 3,
        Pin4 = 1 << 4,
        Pin5 = 1 << 5,
        Pin6 = 1 << 6,
        Pin7 = 1 << 7,
        Pin8 = 1 << 8,
        Pin9 = 1 << 9,
        Pin10 = 1 << 10,
        Pin11 = 1 << 11,
        Pin12 = 1 << 12,
        PinIgn = 1 << 13,
    }

    /// <summary>
    /// Типы выходных пинов с битовой маской
    /// </summary>
    [Flags]
    public enum SwiftOutputPins : uint
    {
        /// <summary>
        /// For Pout10 to Pout15, the bit position is the pin number minus 10. For example, Pout13 =
        /// 1 &lt;&lt; 3 = 0x08.
        /// </summary>
        Pout10 = 1 << 0,
        Pout11 = 1 << 1,
        Pout12 = 1 << 2,
        Pout13 = 1 << 3,
        Pout14 = 1 << 4,
        Pout15 = 1 << 5,
        PoutSwb = 1 << 6,
    }

}
