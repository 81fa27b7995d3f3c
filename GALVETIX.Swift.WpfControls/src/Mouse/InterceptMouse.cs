using System;
using System.Windows;
using System.Windows.Input;

namespace GALVETIX.Swift.WpfControls.Mouse
{
    /// <summary>
    /// Tells of every press of the left mouse button in the program's windows, wherever it lands,
    /// so an in-place editor can end its edit when the user clicks elsewhere. Editors count
    /// themselves in with IncreaseUse and out with DecreaseUse; presses are watched while one is
    /// counted in or LeftDown has a handler.
    /// </summary>
    public static class InterceptMouse
    {
        private static readonly object s_sync = new object();
        private static int s_useCount;
        private static EventHandler s_leftDown;
        private static bool s_watching;

        public static event EventHandler LeftDown
        {
            add
            {
                lock (s_sync)
                {
                    s_leftDown += value;
                    refresh();
                }
            }
            remove
            {
                lock (s_sync)
                {
                    s_leftDown -= value;
                    refresh();
                }
            }
        }

        public static void IncreaseUse()
        {
            lock (s_sync)
            {
                s_useCount++;
                refresh();
            }
        }

        public static void DecreaseUse()
        {
            lock (s_sync)
            {
                if (s_useCount > 0)
                {
                    s_useCount--;
                }
                refresh();
            }
        }

        private static void refresh()
        {
            bool needed = s_useCount > 0 || s_leftDown != null;
            if (needed == s_watching || InputManager.Current == null)
            {
                return;
            }
            if (needed)
            {
                InputManager.Current.PreProcessInput += inputManager_PreProcessInput;
            }
            else
            {
                InputManager.Current.PreProcessInput -= inputManager_PreProcessInput;
            }
            s_watching = needed;
        }

        private static void inputManager_PreProcessInput(object sender, PreProcessInputEventArgs e)
        {
            MouseButtonEventArgs button = e.StagingItem.Input as MouseButtonEventArgs;
            if (button != null && button.RoutedEvent == System.Windows.Input.Mouse.MouseDownEvent && button.ChangedButton == MouseButton.Left)
            {
                EventHandler handler;
                lock (s_sync)
                {
                    handler = s_leftDown;
                }
                handler?.Invoke(null, EventArgs.Empty);
            }
        }
    }
}
