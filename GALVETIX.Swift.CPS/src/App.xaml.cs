using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Threading;
using GALVETIX.Swift.CPS.CommonUI.ExtensionMethods;
using GALVETIX.Swift.CPS.Helpers;
using GALVETIX.Swift.CPS.Logging;
using GALVETIX.Swift.CPS.MsgBox;
using log4net.Appender;
using log4net.Config;
using log4net.Layout;

namespace GALVETIX.Swift.CPS
{
    /// <summary>
    /// The program: sets up the log, the user settings, the message box and the language, lets
    /// only one copy run unless the user goes on anyway, and opens the main window (with the
    /// configuration file named on the command line, if any). The settings are saved when it ends.
    /// </summary>
    public partial class App : Application
    {
        private const string C_MutexName = "RalreNexSwiftCPS_SingleInstance";

#if DEBUG
        public static readonly bool IsFinalRelease = false;
#else
        public static readonly bool IsFinalRelease = true;
#endif

        private MutexFilePath m_mutex;

        /// <summary>The program's main window.</summary>
        public static MainWindow MainAppWindow { get; private set; }

        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);

            startLog();
            DispatcherUnhandledException += onDispatcherUnhandledException;

            UserSettings.Load(Settings.ConfigFileNameFull);
            GALVETIX.Common.Base.MessageBox.Implementation = new MessageBoxCustom();
            setLanguage(UserSettings.Language);

            bool createdNew;
            m_mutex = new MutexFilePath(true, C_MutexName, out createdNew, e.Args.FirstOrDefault());
            if (!createdNew && !continueBesideRunningCopy())
            {
                Shutdown();
                return;
            }

            MainAppWindow = new MainWindow();
            MainWindow = MainAppWindow;
            GALVETIX.Common.Base.MainApplicationWindow = MainAppWindow;
            m_mutex.AddNewWindow += (sender, args) => MainAppWindow.OpenConfiguration(((MutexFilePath)sender).GetFilePath());
            MainAppWindow.Loaded += (sender, args) => m_mutex.CreateEvnet();
            ShutdownMode = ShutdownMode.OnMainWindowClose;
            MainAppWindow.Show();
        }

        protected override void OnExit(ExitEventArgs e)
        {
            try
            {
                UserSettings.Save(Settings.ConfigFileNameFull);
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                Logger.WriteError("The user settings could not be saved.", ex);
            }
            base.OnExit(e);
        }

        /// <summary>
        /// Switches the interface texts to the language ("en", "ru") and keeps it in the settings.
        /// </summary>
        internal static void SetLanguage(string language)
        {
            setLanguage(language);
            UserSettings.Language = language;
        }

        private static void setLanguage(string language)
        {
            try
            {
                GALVETIX.Swift.CPS.Properties.Resources.Culture = new CultureInfo(language);
            }
            catch (CultureNotFoundException)
            {
                GALVETIX.Swift.CPS.Properties.Resources.Culture = new CultureInfo("en");
            }
        }

        /// <summary>
        /// Asks whether to go on while another copy of the program runs; false ends this one.
        /// </summary>
        private static bool continueBesideRunningCopy()
        {
            var question = new NotUniqCPSProcessNeedExit();
            question.ShowDialog(null, GALVETIX.Swift.CPS.Properties.Resources.txtSoftwareProductName, false, false, false, true);
            return question.Result;
        }

        /// <summary>
        /// Entries of the program's log go to the error log file of the settings folder; the
        /// traces of the libraries (GALVETIX.Common.Base.Logger) reach it too.
        /// </summary>
        private static void startLog()
        {
            var layout = new PatternLayout("%date [%thread] %-5level %logger - %message%newline");
            layout.ActivateOptions();
            var appender = new FileAppender
            {
                File = Settings.ErrorLogFileNameFull,
                AppendToFile = true,
                Layout = layout,
                LockingModel = new FileAppender.MinimalLock()
            };
            appender.ActivateOptions();
            BasicConfigurator.Configure(appender);
            Trace.Listeners.Add(new LoggerTraceListener());
        }

        private void onDispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            Logger.WriteError("Unhandled exception.", e.Exception);
            MessageBoxManager.ShowError(e.Exception.Message);
            e.Handled = true;
        }
    }
}
