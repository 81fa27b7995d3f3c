/*
 * Themed control that holds the PlayerMain instance it was created for, so commands such as hiding
 * its window can reach back to that main control.
 */
using System.Windows;
using System.Windows.Controls;
using RalreNex.Player.Core;
using RalreNex.Player.PlayerWindows;
using RalreNex.Player.Themes;

namespace RalreNex.Player.Controls
{
    public class PlayerTrackLines: Control
    {
        static PlayerTrackLines()
        {
            ThemeManager.LoadTheme(typeof(PlayerTrackLines), ViewType.Controls);
        }

        public PlayerMain MainControl { get; private set; }

        public PlayerTrackLines(PlayerMain mainControl)
        {
            MainControl = mainControl;
        }
    }
}
