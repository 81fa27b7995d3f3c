/*
 * Themed track-list control that keeps, read-only after construction, the PlayerMain it belongs
 * to; PlayerWindow's hide command uses it to reach that main control.
 */
using System.Windows;
using System.Windows.Controls;
using RalreNex.Player.Core;
using RalreNex.Player.PlayerWindows;
using RalreNex.Player.Themes;

namespace RalreNex.Player.Controls
{
    public class PlayerTrackList: Control
    {
        static PlayerTrackList()
        {
            ThemeManager.LoadTheme(typeof(PlayerTrackList), ViewType.Controls);
        }

        public PlayerMain MainControl { get; private set; }

        public PlayerTrackList(PlayerMain mainControl)
        {
            MainControl = mainControl;
        }
    }
}
