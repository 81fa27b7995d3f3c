namespace GALVETIX.Swift.EL.Modules.CanLogModule.Enumes
{
    /// <summary>
    /// Параметр для работы с тахографом
    /// </summary>
    public enum CanLogEnum : int
    {

        /// <summary>
        /// These are selection codes, not flags. Each of 0, 1 and 2 picks one logging mode.
        /// </summary>
        General = 0x00000000,
        /// <summary>
        /// Для логирования параметров тахографа. CommercialAutomobile.
        /// 60 – время пакета с тахограф.
        /// При вызове функции tachograph_canlog(15) или tachograph_canlog(0) запретить логирование
        /// </summary>
        CommercialTransportation = 0x00000001,
        /// <summary>
        /// Для логирования параметров тахографа. AgriculturalMachinery.
        /// 60 – время пакета с тахограф.
        /// </summary>
        AgriculturalMachinery = 0x00000002
    }
}
