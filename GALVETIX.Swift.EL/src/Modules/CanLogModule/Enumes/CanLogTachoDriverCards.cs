namespace GALVETIX.Swift.EL.Modules.CanLogModule.Enumes
{
    /// <summary>
    /// Состояние тахографа : вставленные карточки водителей 
    /// </summary>
    public enum CanLogTachoDriverCards : byte
    {
        None = 0x00,
        Driver1 = 0x01,
        Driver2 = 0x02,
        /// <summary>
        /// This equals Driver1|Driver2, that is 0x01|0x02.
        /// </summary>
        Driver1And2 = 0x03
    }
}
