namespace RalreNex.Player.Controls
{
    /// <summary>
    /// Where the player's windows stood at the last close, and which child windows were shown.
    /// </summary>
    public class PlayerLayout
    {
        public double Left { get; set; }
        public double Top { get; set; }
        public double Width { get; set; }
        public bool TrackListShown { get; set; }
        public double TrackListLeft { get; set; }
        public double TrackListTop { get; set; }
        public bool ChannelsShown { get; set; }
        public double ChannelsLeft { get; set; }
        public double ChannelsTop { get; set; }
    }
}
