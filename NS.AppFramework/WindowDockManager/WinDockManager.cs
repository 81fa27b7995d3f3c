using System;
using System.Collections.Generic;
using System.Windows;

namespace NS.AppFramework.WindowDockManager
{
    /// <summary>
    /// Keeps a program's windows together: the first window added leads, and when it moves, every
    /// other added window moves with it by the same distance. A closed window leaves the group; when
    /// the leader closes, the next window leads.
    /// </summary>
    public class WinDockManager
    {
        private static readonly WinDockManager s_instance = new WinDockManager();

        private readonly List<Window> m_windows = new List<Window>();
        private Point m_leaderPlace;

        public static WinDockManager Instance
        {
            get { return s_instance; }
        }

        public void AddWindow(Window window)
        {
            if (m_windows.Contains(window))
            {
                return;
            }
            m_windows.Add(window);
            window.LocationChanged += window_LocationChanged;
            window.Closed += window_Closed;
            if (m_windows.Count == 1)
            {
                m_leaderPlace = new Point(window.Left, window.Top);
            }
        }

        private void window_LocationChanged(object sender, EventArgs e)
        {
            var leader = sender as Window;
            if (m_windows.Count == 0 || m_windows[0] != leader)
            {
                return;
            }
            double dx = leader.Left - m_leaderPlace.X;
            double dy = leader.Top - m_leaderPlace.Y;
            m_leaderPlace = new Point(leader.Left, leader.Top);
            // A window placed for the first time (Left is NaN until then) has nothing to carry.
            if (double.IsNaN(dx) || double.IsNaN(dy))
            {
                return;
            }
            for (int i = 1; i < m_windows.Count; i++)
            {
                m_windows[i].Left += dx;
                m_windows[i].Top += dy;
            }
        }

        private void window_Closed(object sender, EventArgs e)
        {
            var window = (Window)sender;
            window.LocationChanged -= window_LocationChanged;
            window.Closed -= window_Closed;
            m_windows.Remove(window);
            if (m_windows.Count > 0)
            {
                m_leaderPlace = new Point(m_windows[0].Left, m_windows[0].Top);
            }
        }
    }
}
