namespace GALVETIX.Swift.EL.Modules.CanLogModule.Enumes
{
    using System;
    /// <summary>
    /// Дополнительный список доступных для логирования параметров
    /// </summary>
    [Flags]
    public enum CanLogEventExtendedTypes : uint
    {
        /// <summary>
        /// Bits 0 and 1 select the special-machinery state words. Bits 2 to 8 select the individual
        /// harvester values.
        /// </summary>
        CanLogSpecialMachineryMainState = 0x00000001,
        CanLogSpecialMachineryExtState = 0x00000002,
        /// <summary>
        /// Для уборочных комбайнов: time_harvesting. 
        /// Время работы (уборки), час
        /// </summary>
        TimeHarvesting = 0x00000004,
        /// <summary>
        /// Для уборочных комбайнов: area_harvested. 
        /// Убранная площадь, га
        /// </summary>
        HarvestedArea = 0x00000008,
        /// <summary>
        /// Для уборочных комбайнов: perfomance.
        /// Производительность комбайна, тонн/час
        /// </summary>
        HarvestPerformance = 0x00000010,
        /// <summary>
        /// Для уборочных комбайнов: amount.
        /// Убранной массы (биомассы), тонн
        /// </summary>
        HarvestAamount = 0x00000020,
        /// <summary>
        /// Для уборочных комбайнов: grain_moisture.
        /// Влажность зерна в бункере, %
        /// </summary>
        GrainMoisture = 0x00000040,
        /// <summary>
        /// Для уборочных комбайнов: thresh_drum_rpms.
        /// Число оборотов молотильного барабана в текущий момент, об/мин
        /// </summary>
        TthreshingDrumRpms = 0x00000080,
        /// <summary>
        /// Для уборочных комбайнов: clearance_thresh_drum.
        /// Зазор возд.сепаратора, мм
        /// </summary>
        ClearanceThreshingDrum = 0x00000100,
        /// <summary>
        /// Включение дополнительного байта параметров
        /// </summary>
        ExtendedValue = 0x80000000,

        // No file gives these values; None is 0 (no flag), the rest follow in the order the callers use them.
        None = 0x00000000,
        Time = 0x00000200
    }
}
