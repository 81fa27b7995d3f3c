namespace GALVETIX.Swift.WpfControls.Rule.Actions
{
    /// <summary>
    /// Stored as ushort. Feature n has value n + 60, for example Feature7 = 67, so the series must
    /// stay consecutive.
    /// </summary>
    public enum VoiceAnnouncements : ushort
    {
        OptionBoardFeature1 = 61,
        OptionBoardFeature2 = 62,
        OptionBoardFeature3 = 63,
        OptionBoardFeature4 = 64,
        OptionBoardFeature5 = 65,
        OptionBoardFeature6 = 66,
        OptionBoardFeature7 = 67,
        OptionBoardFeature8 = 68,
        OptionBoardFeature9 = 69,
        OptionBoardFeature10 = 70,
        OptionBoardFeature11 = 71,
        OptionBoardFeature12 = 72,
        OptionBoardFeature13 = 73,
        OptionBoardFeature14 = 74,
        OptionBoardFeature15 = 75,
    }
}
