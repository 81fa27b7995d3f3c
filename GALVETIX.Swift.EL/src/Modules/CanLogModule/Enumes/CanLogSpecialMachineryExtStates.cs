using System;

namespace GALVETIX.Swift.EL.Modules.CanLogModule.Enumes
{
    /// <summary>
    /// Byte 0x21
    /// Дополнительные показатели энергетического состояния спец. техники
    /// </summary>
    [Flags]
    public enum CanLogSpecialMachineryExtStates : uint
    {
        ///<value>Обратное поступление вершин в пл.молотилку</value>
        BacklashThreshingDrum = 0x01,
        ///<value>Бункер открыт</value>
        GrainTankOpen = 0x02,
        ///<value>Бункер заполнен</value>
        GrainHopper100 = 0x04,
        ///<value>Бункер заполнен на 70%</value>
        GrainHopper70 = 0x08,
        ///<value>Фильтр давленияя (питающей линии) гидросистемы рулевого управления/кабины забит</value>
        CloggedFilterHydraulicOil = 0x10,
        ///<value>Низкое давление масла в гидравлической системе горизонтального копира</value>
        LowOilPressureHydraulicSystem = 0x20,
        ///<value>Низкий уровень рабочей жидкости в гидравлической системе горизонтального копира</value>
        LowHydraulicOilLevel = 0x40,
        ///<value>Фильтр давления (питающей линии) гидросистемы торможения</value>
        CloggedFilterHydraulicBrakes = 0x80,
        ///<value>Включен молотильный барабан</value>
        ThreshingDrumTurnedOn = 0x100,
        ///<value>Включен шнек выгрузки зерна</value>
        UnloadingPipeTurnedOn = 0x200,
    }
}
