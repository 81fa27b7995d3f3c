namespace GALVETIX.Swift.EL.Modules.CanLogModule.Enumes
{
    /// <summary>
    /// Состояние тахографа: режим водителя
    /// </summary>
    public enum CanLogTachoDriverMode : byte
    {
        /// <summary>
        /// These are plain codes 0 to 3, not flags; only one mode applies at a time.
        /// </summary>
        Recreation = 0x00,
        Presence = 0x01,
        Work = 0x02,
        Drive = 0x03
    }
}
