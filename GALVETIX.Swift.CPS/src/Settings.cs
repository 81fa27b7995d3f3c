/*
 * Works out the machine-wide application data folder, creating it on first use, and builds the
 * full paths of the error log and XML config files from it. Once the folder exists, its path is
 * cached in a static field, so later reads skip the file system. If the check or creation throws,
 * the error is logged and an empty string is returned without caching, so the next read tries
 * again. The full-path properties join that folder with fixed short file names.
 */
using System;
using System.IO;
using static GALVETIX.Common.Base;
using GALVETIX.Common.Helpers;

namespace GALVETIX.Swift.CPS
{
    public class Settings
    {
        #region Private static fields

        /// <summary>
        /// Created eagerly when the type is first used and handed out unchanged by Instance.
        /// </summary>
        private static Settings m_instance = new Settings();
        /// <summary>
        /// Cached folder path, null until a read of AppDataDirectory finds or creates the folder.
        /// </summary>
        private static string m_appDataDirectory = null;

        #endregion Private static fields

        #region Public static fields / constants

        // Constants:
        // 1. Company Name in English
        public static readonly string CompanyNameEng = @"Prinoren Software";
        // 2. RalreNex Swift CPS product folder name in English
        public static readonly string ProductFolderNameEng = @"RalreNex Swift CPS";

        #endregion Public static fields / constants

        #region Public static properties

        public static Settings Instance
        {
            get { return m_instance; }
        }

        // 1. Path to the application data directory: e.g. "C:\ProgramData\Prinoren Software\RalreNex Swift CPS"
        static internal string AppDataDirectory
        {
            get
            {
                // Once cached, the path is returned without checking that the folder still exists.
                if (!String.IsNullOrEmpty(m_appDataDirectory))
                {
                    return m_appDataDirectory;
                }

                string companyNameEng = CompanyNameEng;
                string productFolderNameEng = ProductFolderNameEng;

                string result = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), companyNameEng, productFolderNameEng);

                try
                {
                    if (!Directory.Exists(result))
                    {
                        Directory.CreateDirectory(result);
                    }

                    // Caching only after the folder exists means a failed attempt is not
                    // remembered.
                    m_appDataDirectory = result;
                    return m_appDataDirectory;
                }
                catch (Exception ex)
                {
                    Common.Base.Logger.WriteLog(NS.Logger.LogSeverity.Error, String.Format("Error when access folder {0}; Exception: {1}", result, ConvertHelper.ConvertToString(ex)));
                }

                // With an empty folder, the full-path properties below yield just the short file
                // names, which resolve against the current directory.
                return String.Empty;
            }
        }

        // 2. RalreNex Swift CPS error log file name - short
        public static string ErrorLogFileNameShort
        {
            get { return @"RalreNexSwiftCPS_ErrorLog.txt"; }
        }

        // 3. RalreNex Swift CPS error log file name - full
        public static string ErrorLogFileNameFull
        {
            // Each read goes through AppDataDirectory, so it may create the folder or log an
            // error.
            get { return Path.Combine(AppDataDirectory, ErrorLogFileNameShort); }
        }

        // 4. Config file name - short
        public static string ConfigFileNameShort
        {
            get { return @"RalreNexSwiftCPS_Config.xml"; }
        }

        // 5. Config file name - full
        public static string ConfigFileNameFull
        {
            get { return Path.Combine(AppDataDirectory, ConfigFileNameShort); }
        }

        #endregion Public static properties
    }
}
