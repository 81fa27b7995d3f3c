/*
 * Starts the audio player by registering process-wide exception and assembly-resolve handlers,
 * then doing its real work in the Startup event. On startup it initialises the audio libraries,
 * picks the resource culture from an optional "-LangLCID:" argument and treats the first remaining
 * argument as a file to play. If another instance's player window is found, the file is passed to
 * that window and this process exits. Otherwise it builds a fixed-height player window around the
 * main control and shows it. Closing that window ends the process.
 */
using System;
using System.Linq;
using System.Windows;
using System.Net.Configuration;
using NS.Audio;
using RalreNex.Player.Controls;
using RalreNex.Player.Properties;
using RalreNex.Player.Util;
using RalreNex.Player.PlayerWindows;
using System.Reflection;
using NS.AppFramework.Helpers;
using NS.Description;
using System.Windows.Threading;
using System.Security.Principal;

namespace RalreNex.Player
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        public App()
        {
            // These handlers are attached in the constructor, before Startup runs, so failures
            // during startup are also reported.
            Application.Current.DispatcherUnhandledException += new DispatcherUnhandledExceptionEventHandler(Current_DispatcherUnhandledException);
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
            // Assembly loads the runtime cannot satisfy are handed to
            // AudioHelper.StreamCodersDllResolver.
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(CurrentDomain_AssemblyResolve);
            
            this.Startup += delegate(object sender, StartupEventArgs e)
            {
                AudioConfig.Init(Config.CompanyName, false);
                AudioDeviceInfo.InitDevices();
                RalreNex.Player.Properties.Resources.GetInstalledCultures();

                string fileName = string.Empty;

                String[] args = Environment.GetCommandLineArgs();
                string Lang = "";
                
                for (int i = 0; i < args.Length; i++)
                {
                    if (args[i].Contains("-LangLCID:"))
                    {
                        // Substring(10) drops the ten characters of "-LangLCID:", so
                        // "-LangLCID:1031" yields "1031".
                        Lang = args[i].Substring(10);
                        // The matched argument is removed so the file argument below is found at a
                        // fixed index, and the loop stops at the first match.
                        args = args.Take(i).Concat(args.Skip(i + 1)).ToArray();
                        break;
                    }
                }
                // Without the argument the culture is "en". Otherwise the text is read as a
                // numeric LCID, and Convert.ToInt32 throws FormatException if it is not a number.
                if(Lang == "")
                    RalreNex.Player.Properties.Resources.Culture = new System.Globalization.CultureInfo("en");
                else                
                    RalreNex.Player.Properties.Resources.Culture = new System.Globalization.CultureInfo(Convert.ToInt32(Lang));

                // GetCommandLineArgs puts the program path at index 0, so index 1 is the first
                // user argument.
                if (args.Length > 1 && !args[1].Contains("-LangLCID:"))
                {
                    fileName = args[1];
                }

                // A non-zero handle means another running instance owns a player window.
                IntPtr interThreadWinHandle = PlayerWindow.IsUniqueInstace();
                if (interThreadWinHandle != IntPtr.Zero)
                {
                    if (fileName != string.Empty)
                        PlayerWindow.OpenAndPlayNewAudioFile(interThreadWinHandle, fileName);

                    // Environment.Exit ends the process here, so the return after it is never
                    // reached.
                    Environment.Exit(0);

                    return;
                }

                PlayerMain playerMain = new PlayerMain();
                PlayerWindow playerWindow = new PlayerWindow();
                playerWindow.SetDisableMaximizeButton(true);
                playerWindow.Content = playerMain;
                playerWindow.SizeToContent = SizeToContent.Manual;
                // Width can grow from 660, but height is locked at 241 because its minimum and
                // maximum are equal.
                playerWindow.Width = 660;
                playerWindow.MinWidth = 660;
                playerWindow.Height = 241;
                playerWindow.MinHeight = 241;
                playerWindow.MaxHeight = 241;
                playerWindow.ShowMinimizeButton = true;
                playerWindow.ShowCloseButton = true;
                playerWindow.Closed += this.Win_Closed;

                this.MainWindow = playerWindow;

                // The file is started before the window is shown.
                if (fileName != string.Empty)
                {
                    playerWindow.PlayFileByFullpath(fileName);
                }

                Current.MainWindow.Show();
            };
        }

        /// <summary>
        /// Only resource lookups made after this call use the new culture.
        /// </summary>
        public static void SetCulture(System.Globalization.CultureInfo culture)
        {
            RalreNex.Player.Properties.Resources.Culture = culture;
        }

        /// <summary>
        /// Dependent windows are closed first. Environment.Exit then ends the process even if other
        /// windows remain open.
        /// </summary>
        private void Win_Closed(object sender, EventArgs e)
        {
            PlayerMain playerMain = ((PlayerWindow)sender).Content as PlayerMain;

            if (playerMain != null)
            {
                playerMain.CloseAllDepWindows();
            }

            Environment.Exit(0);
        }
        private static Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            return AudioHelper.StreamCodersDllResolver(args);
        }

        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            MessageBox.Show(((Exception)e.ExceptionObject).Message + "\r\n" + ((Exception)e.ExceptionObject).StackTrace);
        }

        private void Current_DispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            // Handled is left false, so WPF continues its default unhandled-exception processing
            // after the box is dismissed.
            MessageBox.Show(e.Exception.Message + "\r\n" + e.Exception.StackTrace);
        }
    }
}
