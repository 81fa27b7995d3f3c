using System;

namespace GALVETIX.Swift.EL.Modules.CanLogModule.Enumes
{
    /// <summary>
    /// Byte 0x1_
    /// Общие статусы безопасности
    /// </summary>
    [Attributes.UsedInUI]
    [Flags]
    public enum CanLogSequrityStates : uint
    {
        ///<value>Закрыть а/м - ИКО</value>
        [Attributes.LocalizByResource("LockedRemote")]
        LockedRemote = 0x01,
        ///<value>Открыть а/м - ИКО</value>
        [Attributes.LocalizByResource("UnlockedRemote")]
        UnlockedRemote = 0x02,
        ///<value>Открыть багажник - ИКО</value>
        [Attributes.LocalizByResource("TrunckUnlockedRemote")]
        TrunckUnlockedRemote = 0x03,
        ///<value>Охранная сигнализация - Reinit</value>
        [Attributes.LocalizByResource("CarAlarmReinit")]
        CarAlarmReinit = 0x04,
        ///<value>Переход в спящий режим</value>
        [Attributes.LocalizByResource("Sleep")]
        Sleep = 0x07,
        ///<value>Дверь водителя открыта</value>
        [Attributes.LocalizByResource("DriverDoorOpen")]
        DriverDoorOpen = 0x0100,
        ///<value>Двери пассажира открты</value>
        [Attributes.LocalizByResource("PassangerDoorsOpen")]
        PassangerDoorsOpen = 0x0200,
        ///<value>Багажник открыт</value>
        [Attributes.LocalizByResource("TrunkOpen")]
        TrunkOpen = 0x0400,
        ///<value>Капот открыт</value>
        [Attributes.LocalizByResource("HoodOpen")]
        HoodOpen = 0x0800,
        ///<value>Ручник затянут</value>
        [Attributes.LocalizByResource("HandBrake")]
        HandBrake = 0x1000,
        ///<value>Нажат тормоз</value>
        [Attributes.LocalizByResource("FootBrake")]
        FootBrake = 0x2000,
        ///<value>Прогрев двигателя выполняется</value>
        [Attributes.LocalizByResource("EngineWork")]
        EngineWork = 0x4000,
        ///<value>Подогреватель работает</value>
        [Attributes.LocalizByResource("HeaterWork")]
        HeaterWork = 0x8000,
        ///<value>Двигатель запущен</value>
        [Attributes.LocalizByResource("EngineOn")]
        EngineOn = 0x010000,
        ///<value>Выключить охранную сигнализацию</value>
        [Attributes.LocalizByResource("CarAlarm")]
        CarAlarm = 0x020000,
        ///<value>Включить охранную сигнализацию</value>
        [Attributes.LocalizByResource("CarAlarmOn")]
        CarAlarmOn = 0x040000,
        ///<value>ключ зажигания запущен</value>
        [Attributes.LocalizByResource("EngineKey")]
        EngineKey = 0x080000,
        ///<value>Запуск двигателя</value>
        [Attributes.LocalizByResource("EngineStart")]
        EngineStart = 0x100000,
        ///<value>Дверь переднего пассажира открта</value>
        [Attributes.LocalizByResource("FrontPassengerDoorOpen")]
        FrontPassengerDoorOpen = 0x200000,
        ///<value>Двери заднего пассажира открты</value>
        [Attributes.LocalizByResource("RearPassengerDoorsOpen")]
        RearPassengerDoorsOpen = 0x400000
    }
}
